/*
 * Checks rules that span menu and race: which ad network serves each request in turn, that frozen
 * time holds the countdown, and that a finish carries unlocks and points back to a new menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : GameTest
{
    [Fact]
    public void AdsFallBackInTheirOrder()
    {
        // After the free-points video, starting a stage falls back to an AdMob interstitial; the
        // next two pauses give a Unity video and then StartApp, and the finish uses Heyzap.
        Play("click MenuManager.FreePoints");
        var output = Play("click MenuManager.Stage1");
        Assert.DoesNotContain("Unity Ads", output);
        Assert.Contains("AdMob: interstitial shown", output);

        Play("wait 3");
        Assert.Contains("Unity Ads: video shown", Play("click GameManager.Pause", "click GameManager.Resume"));
        output = Play("click GameManager.Pause", "click GameManager.Resume");
        Assert.Contains("StartApp: ad shown", output);
        Assert.DoesNotContain("Unity Ads", output);

        output = DriveStage1ToTheFinish();
        Assert.Contains("Heyzap: video shown", output);
        Assert.DoesNotContain("AdMob: interstitial", output);
    }

    [Fact]
    public void FrozenTimeStopsTheCountdown()
    {
        Race(1, 1);
        // With time stopped, sixty seconds leave the countdown at 50.
        Play("click GameManager.Pause", "wait 60");
        Assert.Equal("50", Get<Text>("Timetxt").text);
        Assert.False(Shown("Adsloading"));
        Play("click GameManager.Resume", "wait 1");
        Assert.Equal("49", Get<Text>("Timetxt").text);
    }

    [Fact]
    public void AFinishUnlocksTheNextStageInTheMenuAndKeepsThePoints()
    {
        PlayerPrefs.SetInt("HightScore", 500);
        Race(1, 1);
        DriveStage1ToTheFinish();
        Play("wait 4.1", "click GameManager.Next");
        // 500 plus the stage's 90 shows 590; after the unlock, 500 comes off, leaving 90.
        Assert.False(Shown("UStage2"));
        Assert.True(Shown("UStage3"));
        Assert.Equal("590", Get<Text>("scoreText1").text);

        // The score manager of the new menu scene takes the price, not the one destroyed with the old.
        Play("click MenuManager.BackToCarPanel", "click MenuManager.UnlockCars", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
        Assert.Equal(90, PlayerPrefs.GetInt("HightScore"));
    }
}
