// The tests' host: the example's scenes on the engine stand-in, loaded as the game loads them. The engine is
// static, so tests run one after another; each clears PlayerPrefs, and a script's exception fails it.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    /// <summary>
    /// Root climbs from the build output to the folder holding MobileHard.sln.
    /// </summary>
    protected static readonly string Promotion = Path.Combine(Root(AppContext.BaseDirectory), "stubs", "promotion") + "/";

    /// <summary>
    /// Runs once for all tests: the URL mapping, the scenes and a first menu load, so the game
    /// starts as it does on a device.
    /// </summary>
    static GameTest()
    {
        Environment.SetEnvironmentVariable("WWW_MAP", "https://promotion.example/=file://" + Promotion);
        Scenes.Add();
        Load("MainMenu");
    }

    protected GameTest()
    {
        // PlayerPrefs, errors, time scale and input are static and outlive a test, so each test
        // resets them first.
        PlayerPrefs.DeleteAll();
        Engine.Errors.Clear();
        Time.timeScale = 1;
        Input.acceleration = Scenes.PhoneAtRest;
        Input.SetAxis("Horizontal", 0);
    }

    // The game runs on a moment after the test, as a player looks at the screen it left.
    public void Dispose()
    {
        Engine.Run(0.1f);
        // Any exception a script threw during the test, or in the extra 0.1 s after it, fails the
        // test.
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// If no folder up to the file system root holds the solution, GetDirectoryName gives null and
    /// Path.Combine throws.
    /// </summary>
    protected static string Root(string folder) => File.Exists(Path.Combine(folder, "MobileHard.sln")) ? folder : Root(Path.GetDirectoryName(folder));

    // Loads a level at the end of the frame, then looks at it for a moment: its scripts start, the banner comes.
    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Run(0.1f);
    }

    protected static Button Button(string name) => GameObject.Find(name).GetComponent<Button>();

    // A tap, then the frame that follows it.
    protected static void Press(string name)
    {
        Button(name).Press();
        Engine.Step();
    }

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static int Score => PlayerPrefs.GetInt("Score");

    protected static Character Diver => GameObject.FindGameObjectWithTag("Player").GetComponent<Character>();

    protected static float Fallen => GameObject.FindGameObjectWithTag("DistanceManager").GetComponent<DistanceCalc>().dist;

    /// <summary>
    /// Steps until done or the time is spent. With 0.02 s steps, 1 s is at most 50 steps. The final
    /// check fails with the time limit in its message.
    /// </summary>
    protected static void Until(Func<bool> done, float seconds)
    {
        for (var i = 0; i < seconds / Engine.FixedDeltaTime && !done(); i++)
            Engine.Step();
        Assert.True(done(), $"not within {seconds} s");
    }

    // Loads a jump and jumps: the diver falls, steerable, once the jump's states have run.
    protected static Character Jumped(string scene)
    {
        Load(scene);
        Press("JumpButton");
        Until(() => Diver.a == 2, 5);
        return Diver;
    }

    // The landing area that the sky brings at the end, spawned just below the diver; the diver then drops onto it
    // at x (0 is its centre) and the frame after the landing runs.
    protected static void Land(Character diver, float x)
    {
        // Whichever background manager the scene has supplies the landing area; BackGroundManager
        // is tried first.
        var sky = UnityEngine.Object.FindObjectOfType<BackGroundManager>()?.Landing_Area ?? UnityEngine.Object.FindObjectOfType<TestBackground>().Landing_Area;
        // Placed 20 below the diver, then the diver is put 3 above it, so the fall onto it is
        // short.
        var area = (GameObject)UnityEngine.Object.Instantiate(sky, diver.transform.position - new Vector3(0, 20, 0), Quaternion.identity);
        diver.transform.position = area.transform.position + new Vector3(x, 3, 0);
        Until(() => diver.HasLanded, 1);
        // The extra frame lets the scripts act on the landing, for example by showing the results.
        Engine.Step();
    }
}
