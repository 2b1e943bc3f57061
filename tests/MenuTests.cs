/*
 * Checks the menus: the main menu's buttons and scene changes, the level select's locked jumps and
 * their unlocking through the PlayerPrefs keys Button followed by a number, the best score and
 * time each jump row shows, and that every script class has a source file of its name. Scenes load
 * through GameTest.Load and buttons are tapped with Press.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuStartsShowsInstructionsOpensMainGoesBackAndExits()
    {
        Load("MainMenu");
        // The score is set before Start, so the check below shows that Start resets it to 0.
        PlayerPrefs.SetInt("Score", 900);
        Assert.False(Shown("Instruction"));
        Press("How to play");
        Assert.True(Shown("Instruction"));

        Press("Start");
        Assert.Equal("Level Select", Application.loadedLevelName);
        Assert.Equal(0, Score);
        // One further frame after the load before the new scene's buttons are pressed.
        Engine.Step();
        Press("Back");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Engine.Step();
        Press("Main");
        // Main is level index 1.
        Assert.Equal(("Main", 1), (Application.loadedLevelName, Application.loadedLevel));

        Load("MainMenu");
        Press("Exit");
        // Exit is expected to set the host's QuitRequested flag rather than change scene.
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void LockedJumpIsBlackAndKeepsItsPanelHiddenUntilTheJumpBeforeIsWon()
    {
        Load("Level Select");
        // Without Button2, jump 2 is locked: it is black, and pressing it shows no panel.
        Assert.Equal(Color.black, Button("Jump 2").image.color);
        Press("Jump 2");
        Assert.False(Shown("Panel 2"));

        // Button2 at 1 unlocks only jump 2; jump 3 stays black.
        PlayerPrefs.SetInt("Button2", 1);
        Press("Jump 2");
        Assert.Equal(Color.white, Button("Jump 2").image.color);
        Assert.True(Shown("Panel 2"));
        Assert.Equal(Color.black, Button("Jump 3").image.color);

        // Go on the open panel loads level 2.
        Press("Go");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void HighScoreTableStartsEveryJumpAtTwoThirtyAndShowsEachBest()
    {
        Load("Level Select");
        for (var n = 1; n <= 20; n++)
            Assert.Equal("Best: 0\nBest time: 02 : 30", Row(n));

        PlayerPrefs.SetInt("HScore7", 12150);
        PlayerPrefs.SetFloat("best_min7", 1);
        PlayerPrefs.SetFloat("best_sec7", 45.9f);
        // Loaded again because the rows are expected to be filled only as the scene starts.
        Load("Level Select");
        // 45.9 seconds shows as 45: the seconds are cut off, not rounded.
        Assert.Equal("Best: 12150\nBest time: 01 : 45", Row(7));
        Assert.Equal("Best: 0\nBest time: 02 : 30", Row(8));
    }

    static string Row(int n) => Button("Jump " + n).GetComponentInChildren<UnityEngine.UI.Text>().text;

    // Unity attaches a script only from the file of its class's name: Startgame, PauseButton, EventManger, GoButton
    // and ButtonColorController sat in files of other names.
    [Fact]
    public void EveryScriptSitsInTheFileOfItsClassName()
    {
        // Root walks up from the build folder to the one holding MobileHard.sln.
        var src = Path.Combine(Root(System.AppContext.BaseDirectory), "src");
        var files = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories).Select(Path.GetFileNameWithoutExtension);
        // Names of every concrete MonoBehaviour subclass in the game's assembly; any name without
        // a file of the same name fails the test.
        var scripts = typeof(Character).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && !t.IsAbstract).Select(t => t.Name);
        Assert.Empty(scripts.Except(files));
    }
}
