/*
 * Checks the pause panel and the end-of-jump buttons. Pausing freezes height and timer, and
 * Resume, Restart and Quit follow. Next and Retry store the best score and time in PlayerPrefs
 * keys such as HScore1, best_min1 and best_sec1. The Next tests reach the results either by a real
 * landing through GameTest.Land or by activating the results and setting the timer directly. The
 * ad test counts a static AdMob event and removes its handler in finally.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PanelTests : GameTest
{
    [Fact]
    public void PauseStopsTimeAndResumesThenRestartAndQuitRunAgain()
    {
        var diver = Jumped("Main");
        var timer = GameObject.Find("Timer").GetComponent<TimerGUI>();
        Assert.False(Shown("Paused"));
        Press("Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("Paused"));
        // Height and timer seconds taken while paused must be the same after a second of frames at
        // timeScale 0.
        var (height, seconds) = (diver.transform.position.y, timer.traveled_sec);
        Engine.Run(1);
        Assert.Equal((height, seconds), (diver.transform.position.y, timer.traveled_sec));
        // A second tap on Pause resumes, and the diver is lower again.
        Press("Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("Paused"));
        Assert.True(diver.transform.position.y < height);

        Press("Pause");
        // Resume on the panel does the same as a second tap on Pause.
        Press("Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("Paused"));

        PlayerPrefs.SetInt("Score", 450);
        Press("Pause");
        Press("Restart");
        // Restart reloads level 1 with score 0 and time running; one more frame lets the new diver
        // start, read afresh through Diver.
        Engine.Step();
        Assert.Equal((1, 0, 1f), (Application.loadedLevel, Score, Time.timeScale));
        Assert.Equal(0, Diver.a);

        Press("Pause");
        Press("Quit");
        // Quit returns to the menu and leaves time running.
        Assert.Equal(("MainMenu", 1f), (Application.loadedLevelName, Time.timeScale));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void NextFromTheResultsUnlocksKeepsTheBestAndLoadsTheNextJumpThroughAnAd(bool videoReady)
    {
        var interstitials = 0;
        Action shown = () => interstitials++;
        AdmobAdAgent.OnPresentScreenInterstitial += shown;
        try
        {
            var diver = Jumped("Main");
            PlayerPrefs.SetFloat("best_min1", 2);
            PlayerPrefs.SetFloat("best_sec1", 30);
            diver.ActivateChute();
            // 2650 plus the 7500 a centred landing adds is 10150, the best score expected below,
            // and clears Main's 10000 target.
            PlayerPrefs.SetInt("Score", 2650);
            Land(diver, 0);
            // When the video is made ready, Next is expected to show it instead of an AdMob
            // interstitial and leave it no longer ready; otherwise one interstitial is shown.
            if (videoReady)
                Advertisement.Ready("rewardedVideo");
            Press("Next");
            Assert.Equal((videoReady ? 0 : 1, false), (interstitials, Advertisement.IsReady("rewardedVideo")));
            Assert.Equal((2, 0), (Application.loadedLevel, Score));
            Assert.Equal((1, 10150), (PlayerPrefs.GetInt("Button2"), PlayerPrefs.GetInt("HScore1")));
            // The jump took only a few seconds, so 0 minutes and 3 to 6 seconds replace the stored
            // 02:30.
            Assert.Equal(0, PlayerPrefs.GetFloat("best_min1"));
            Assert.InRange(PlayerPrefs.GetFloat("best_sec1"), 3, 6);
        }
        finally
        {
            AdmobAdAgent.OnPresentScreenInterstitial -= shown;
        }
    }

    // The best time and score of jump 1 were 02:30 and 12000.
    [Theory]
    [InlineData(1, 50, 15000, 1, 50, 15000)]
    [InlineData(2, 10, 11000, 2, 10, 12000)]
    [InlineData(2, 40, 12000, 2, 30, 12000)]
    [InlineData(3, 0, 12000, 2, 30, 12000)]
    public void NextKeepsTheBetterTimeAndScore(float min, float sec, int score, float bestMin, float bestSec, int best)
    {
        // 1:50 with 15000 beats both; 2:10 keeps its time, but 11000 leaves 12000; 2:40 and 3:00
        // lose on time, and 12000 only equals the best.
        var diver = Jumped("Main");
        PlayerPrefs.SetFloat("best_min1", 2);
        PlayerPrefs.SetFloat("best_sec1", 30);
        PlayerPrefs.SetInt("HScore1", 12000);
        PlayerPrefs.SetInt("Score", score);
        // The results are shown and the timer is set by hand, with no landing, so Next reads
        // exactly these values.
        diver.results.SetActive(true);
        var timer = diver.Timer.GetComponent<TimerGUI>();
        (timer.traveled_min, timer.traveled_sec) = (min, sec);
        Press("Next");
        Assert.Equal((bestMin, bestSec, best), (PlayerPrefs.GetFloat("best_min1"), PlayerPrefs.GetFloat("best_sec1"), PlayerPrefs.GetInt("HScore1")));
    }

    [Fact]
    public void RetryAfterGameOverKeepsTheBestScoreAndReloadsTheJumpFromZero()
    {
        var diver = Jumped("Main");
        PlayerPrefs.SetInt("HScore1", 600);
        PlayerPrefs.SetInt("Score", 900);
        diver.isHitObstacles = true;
        Engine.Run(2.1f);
        Engine.Step();
        // Game over shows the best from before this jump, 600, not the 900 just scored.
        Assert.Equal("High Score : 600", Text("High Score"));
        Press("Retry");
        // Retry stores 900 as the new best and reloads jump 1 with score 0.
        Assert.Equal((1, 0, 900), (Application.loadedLevel, Score, PlayerPrefs.GetInt("HScore1")));
        Engine.Step();
        Assert.Equal(0, Diver.a);

        PlayerPrefs.SetInt("Score", 300);
        Diver.isHitObstacles = true;
        Engine.Run(2.1f);
        Press("Retry");
        // 300 is below 900, so the best stays.
        Assert.Equal(900, PlayerPrefs.GetInt("HScore1"));
    }
}
