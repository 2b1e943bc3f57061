/*
 * Plays jumps through to the landing and checks the score, the badges and the end screens. One
 * theory plays a whole jump from GameTest.Jumped. The others open the chute by hand, write the
 * ring score straight into PlayerPrefs and drop the diver onto a fresh landing area with
 * GameTest.Land at a chosen x. The last test reads the HUD, the high score at game over, the jump
 * time and the title's fade.
 */
using UnityEngine;
using Xunit;

public class LandingTests : GameTest
{
    // Played as a player plays: every ring taken, steering past the middle obstacle when it is up, the chute opened
    // when it can be and the landing centred. The sky holds enough rings for the jump's target, and Next unlocks the next.
    [Theory]
    [InlineData("Main", 10000, "Jump 2")]
    [InlineData("Jump 6", 25000, "Jump 7")]
    public void PlayedJumpEndsOnTheResultsAtItsTargetAndNextLoadsTheNextJump(string scene, int target, string next)
    {
        var diver = Jumped(scene);
        var chute = Button("ParachuteButton");
        // The check also steers and presses the chute each frame; the 300 s budget covers the
        // whole fall.
        Until(() =>
        {
            var obstacles = Object.FindObjectOfType<ObstaclesManager>();
            // The goal is x 4 when the middle obstacle is up, else 0, the landing area's centre.
            var x = obstacles != null && obstacles.ran_num == 2 ? 4 : 0;
            var off = x - diver.transform.position.x;
            // Full axis toward the goal, none within 0.2 of it: a diver at 1 with goal 4 gives off
            // 3 and axis 1; at 3.9 it gives off 0.1 and axis 0.
            Input.SetAxis("Horizontal", System.Math.Abs(off) < 0.2f ? 0 : System.Math.Sign(off));
            if (chute.interactable && !diver.OpenChute)
                chute.Press();
            return diver.isOver;
        }, 300);
        // The frame after isOver lets the results appear.
        Engine.Step();
        Assert.True(Shown("Results"));
        // At least the target, and not more than 10000 above it.
        Assert.InRange(Score, target, target + 10000);
        // Both badges show only for Jump 6, whose target is 25000.
        Assert.Equal((target == 25000, target == 25000), (Shown("Badge 2500"), Shown("Badge 5000")));
        Press("Next");
        // Next loads the next jump and sets Button plus the new level's index to 1, the key the
        // level select reads to unlock that jump.
        Assert.Equal((next, 1), (Application.loadedLevelName, PlayerPrefs.GetInt("Button" + Application.loadedLevel)));
    }

    // The side zone surrounds the centre: a centred landing passes both.
    [Theory]
    [InlineData(0, 17500, true)]
    [InlineData(12, 22500, false)]
    public void LandingZonesAddTheirPointsAndTheResultsShowTheBadgesAtTwentyFiveThousand(float x, int rings, bool centred)
    {
        var diver = Jumped("Main");
        diver.ActivateChute();
        // 17500 plus both zones and 22500 plus the side zone both come to 25000, so the two zones
        // are worth 7500 together and the side one 2500.
        PlayerPrefs.SetInt("Score", rings);
        Land(diver, x);
        Assert.Equal(25000, Score);
        // Is5000 is set only for the centred landing, Is2500 for both.
        Assert.Equal((1, centred ? 1 : 0), (PlayerPrefs.GetInt("Is2500"), PlayerPrefs.GetInt("Is5000")));
        Engine.Step();
        Assert.True(Shown("Results"));
        Assert.False(Shown("Level Failed"));
        Assert.Equal((true, centred), (Shown("Badge 2500"), Shown("Badge 5000")));
    }

    /// <summary>
    /// Targets are 10000 for Main and 25000 for Jump 6, and a centred landing adds 7500: 2500
    /// reaches 10000 while 2350 falls 150 short; 17500 reaches 25000 while 2500 does not; 20000
    /// without a chute fails although it is above the target.
    /// </summary>
    [Theory]
    [InlineData("Main", 2500, true, true)]
    [InlineData("Main", 2350, true, false)]
    [InlineData("Jump 6", 17500, true, true)]
    [InlineData("Jump 6", 2500, true, false)]
    [InlineData("Main", 20000, false, false)]
    public void LandingWinsAtTheJumpsTargetWithTheChuteElseTheLevelFails(string scene, int rings, bool chute, bool won)
    {
        var diver = Jumped(scene);
        if (chute)
            diver.ActivateChute();
        PlayerPrefs.SetInt("Score", rings);
        Land(diver, 0);
        Assert.True(diver.isOver);
        Assert.Equal((won, !won), (Shown("Results"), Shown("Level Failed")));
        // The timer is hidden whether the landing wins or fails.
        Assert.False(Shown("Timer"));
    }

    [Fact]
    public void HudShowsTargetJumpTimeHighScoreAndTheTitleFadesIn()
    {
        Load("Jump 6");
        Assert.Equal("Target: 25000\nJump: 6", Text("HUD"));
        // Written after the load, so the high score is expected to be read at game over, 2.1 s
        // after the hit flag.
        PlayerPrefs.SetInt("HScore6", 4200);
        Diver.isHitObstacles = true;
        Engine.Run(2.1f);
        Assert.Equal("High Score : 4200", Text("High Score"));

        var diver = Jumped("Main");
        Assert.Equal("Target: 10000\nJump: 1", Text("HUD"));
        // 61 s of falling before the landing puts the time just past a minute, hence the 01:0
        // prefix.
        Engine.Run(61);
        diver.ActivateChute();
        PlayerPrefs.SetInt("Score", 9000);
        Land(diver, 0);
        Engine.Step();
        var time = Text("Time");
        Assert.StartsWith("Time : 01:0", time);
        // Two more seconds leave the text unchanged: the time stops at the landing.
        Engine.Run(2);
        Assert.Equal(time, Text("Time"));

        Load("MainMenu");
        var title = GameObject.Find("Title").GetComponent<UnityEngine.UI.Image>();
        // Just after the menu loads the title is mostly transparent; two seconds later it is
        // nearly opaque.
        Assert.True(title.color.a < 0.5f);
        Engine.Run(2);
        Assert.True(title.color.a > 0.9f);
    }
}
