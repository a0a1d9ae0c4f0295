/*
 * Checks the level-start ad scene (22) and the loading scene (21) on a fresh engine from
 * Play.Start. The start scene steps a PlayerPrefs counter picked by LoadingLevel, shows its
 * interstitial when that counter is zero, and loads scene 21. Scene 21 then loads the level that
 * LoadingLevel names. Ads are read from the engine log through Play.Lines.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The ad counter at each level start and the loading scene.</summary>
public class AdAndLoadingTests
{
    const string startAd = "ad: interstitial AdmobMIRETRA_Interstitial";
    const string loadingAd = "ad: interstitial AdmobVNTIS_Interstitial";

    [Fact]
    public void ALevelStartStepsItsCounterShowsTheAdAtZeroAndLoadsTheLoadingScene()
    {
        Play.Start(22, ("LoadingLevel", "Level4"), ("spawnAd2", 0));
        Engine.Frame();
        Assert.Equal(new[] { startAd }, Play.Lines("ad:"));
        Assert.Equal(1, PlayerPrefs.GetInt("spawnAd2"));
        Assert.Equal(21, Application.loadedLevel);
    }

    [Fact]
    public void AdCountersCycleInFoursAndFivesAndACounterOutsideItsCycleNeverMoves()
    {
        // With cycle 4, starts 0 to 7 show the ad at 0 and 4 only, so the counter returns to zero
        // once every cycle starts.
        foreach (var (level, counter, cycle) in new[] { ("Level1", "spawnAd1", 4), ("Level2", "spawnAd02", 5) })
        {
            Play.Start(22, ("LoadingLevel", level), (counter, 0));
            var shown = new List<int>();
            for (int start = 0; start < 2 * cycle; start++)
            {
                // The log keeps lines from earlier loads, so a new ad shows up as a longer count.
                int before = Play.Lines(startAd).Length;
                Engine.Load(22);
                Engine.Frame();
                if (Play.Lines(startAd).Length > before)
                    shown.Add(start);
            }
            Assert.Equal(new[] { 0, cycle }, shown);
        }

        // A stored 4 lies outside Level1's 0-3 cycle, so it stays 4, no ad shows, and the loading
        // scene still follows.
        Play.Start(22, ("LoadingLevel", "Level1"), ("spawnAd1", 4));
        Engine.Frame();
        Assert.Equal(4, PlayerPrefs.GetInt("spawnAd1"));
        Assert.Empty(Play.Lines("ad:"));
        Assert.Equal(21, Application.loadedLevel);
    }

    [Fact]
    public void LoadingLoadsTheNamedLevelTurnsAndShowsItsAdForListedLevelsOnly()
    {
        Play.Start(21, ("LoadingLevel", "Level3"));
        var turning = Play.Get("loadingObject").transform;
        Engine.Frame();
        Assert.Equal("Level3", Application.loadedLevelName);
        Assert.True(turning.localEulerAngles.x > 0);
        Assert.Equal(new[] { loadingAd }, Play.Lines("ad:"));

        Play.Start(21, ("LoadingLevel", "Level2"));
        Engine.Frame();
        Assert.Equal("Level2", Application.loadedLevelName);
        Assert.Empty(Play.Lines("ad:"));
    }
}
