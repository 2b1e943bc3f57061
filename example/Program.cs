// The start: does the host's part. It adds the scenes, holds the phone still and loads the main menu, then plays
// as a person would, from the menu through a jump to its landing and back, printing what the screen shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Each line reads what the steps before it left on screen, so the order of presses and waits
    /// is the script of the play-through; only the landing chooses between two paths.
    /// </summary>
    static void Main()
    {
        Scenes.Add();
        // Set before any frame runs, so scripts start from the same resting tilt that Steer puts
        // back after each turn.
        Input.acceleration = Scenes.PhoneAtRest;
        Application.LoadLevel("MainMenu");
        // LoadLevel only marks the level as pending; this frame builds the menu, so the Find below
        // has objects to look up.
        Engine.Step();
        var banner = GameObject.Find("InHouseAd").GetComponent<RawImage>();
        // Waits at most 1 s, 50 frames of 0.02 s; the banner may still have no texture, and the
        // next line reports either case.
        Until(() => banner.texture != null, 1);
        Say($"Main menu: the in-house banner is {(banner.texture != null ? "up; a tap opens its target" : "not up")}");
        Press("InHouseAd");

        Press("Start");
        Say($"{Application.loadedLevelName}: score {PlayerPrefs.GetInt("Score")}, jump 1 reads \"{Row(1)}\", jump 2 is {(Find("Jump 2").image.color.r == 0 ? "locked" : "open")}");
        Press("Jump 1");
        Press("Go");
        Say($"{Application.loadedLevelName}: \"{Text("HUD")}\"");

        var diver = GameObject.FindGameObjectWithTag("Player").GetComponent<Character>();
        Press("JumpButton");
        // Up to 10 s, 500 frames; Until does not fail on timeout, so the next line prints whatever
        // state was reached.
        Until(() => diver.a == 2, 10);
        Say($"Jumped: state {diver.a}, fallen {Fallen()} m");
        Steer(new Vector3(0.5f, -0.8f, -0.6f));
        Say($"Tilted right: x {diver.transform.position.x:F1}");
        Steer(new Vector3(-0.5f, -0.8f, -0.6f));
        Say($"Tilted left: x {diver.transform.position.x:F1}");
        Engine.Run(15);
        Say($"Falling: fallen {Fallen()} m, score {PlayerPrefs.GetInt("Score")}");
        Press("Speed Up");
        Engine.Run(5);
        Say($"Speeding: drag {diver.rigidbody.drag}, fallen {Fallen()} m, score {PlayerPrefs.GetInt("Score")}");
        Press("Slow Down");
        Say($"Slowed: drag {diver.rigidbody.drag}");
        var chute = Find("ParachuteButton");
        // Up to 300 s, 15000 frames, since Scenes builds this button disabled.
        Until(() => chute.interactable, 300);
        Press("ParachuteButton");
        Say($"Chute open at {Fallen()} m: drag {diver.rigidbody.drag}, score {PlayerPrefs.GetInt("Score")}");
        Until(() => diver.isOver, 300);
        Engine.Step();
        // Results is looked up by name after the landing; when it isn't found, the run is reported
        // as failed and Retry is pressed instead of Next.
        var landed = GameObject.Find("Results") != null ? "the results" : "level failed";
        Say($"Landed: {landed}, score {PlayerPrefs.GetInt("Score")}, {Text(landed == "the results" ? "Time" : "HUD")}");
        Press(landed == "the results" ? "Next" : "Retry");
        Say($"{Application.loadedLevelName}: \"{Text("HUD")}\", score {PlayerPrefs.GetInt("Score")}");

        Press("Pause");
        Press("Quit");
        Say($"{Application.loadedLevelName}: Exit");
        Press("Exit");
        Say(Engine.QuitRequested ? "The game quit." : "The game did not quit.");
    }

    static void Say(string line) => Console.WriteLine("== " + line);

    static Button Find(string name) => GameObject.Find(name).GetComponent<Button>();

    static void Press(string name)
    {
        Find(name).Press();
        // Five frames of 0.02 s, so a level load queued by the listener, which Engine carries out
        // only at the end of a Step, has happened before the caller reads the screen.
        Engine.Run(0.1f);
    }

    static string Text(string name) => Shown(GameObject.Find(name).GetComponent<Text>());

    static string Row(int level) => Shown(Find("Jump " + level).GetComponentInChildren<Text>());

    static string Shown(Text text) => text.text.Replace("\n", ", ");

    static int Fallen() => (int)GameObject.FindGameObjectWithTag("DistanceManager").GetComponent<DistanceCalc>().dist;

    static void Steer(Vector3 tilt)
    {
        Input.acceleration = tilt;
        Engine.Run(1);
        Input.acceleration = Scenes.PhoneAtRest;
    }

    static void Until(Func<bool> done, float seconds)
    {
        // Counts frames, not seconds: 300 s is at most 15000 Steps. done is tested before each
        // Step, so a condition already true costs no frame; on timeout it returns quietly.
        for (var i = 0; i < seconds / Engine.FixedDeltaTime && !done(); i++)
            Engine.Step();
    }
}
