/*
 * Drives the menu scene through the shared host and checks what each button and key does to
 * panels, saved prefs, the static selections and the printed ad, store and quit calls. Prefs set
 * before the first Play stand for the saved game, and later Play calls in one test continue the
 * same scene and clock.
 */
using SWS;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensOnTheStartPanelWithSavedStagesAndScore()
    {
        // Stages saved as 1 must hide their UStage objects, while unsaved ones such as UStage3 and
        // UStage15 stay shown; the saved 750 fills both score texts.
        PlayerPrefs.SetInt("Stage2", 1);
        PlayerPrefs.SetInt("Stage5", 1);
        PlayerPrefs.SetInt("HightScore", 750);
        Play();
        Assert.True(Shown("StartPanel"));
        Assert.False(Shown("CarSelectPanel") || Shown("StageSelectPanel") || Shown("LoadingPanel") || Shown("VideoNot"));
        Assert.False(Shown("UStage2") || Shown("UStage5"));
        Assert.True(Shown("UStage3") && Shown("UStage15"));
        Assert.Equal("750", Get<Text>("scoreText1").text);
        Assert.Equal("750", Get<Text>("scoreText2").text);

        // Escape must print the quit call and set the quit flag that the constructor clears.
        Assert.Contains("Application.Quit", Play("key Escape", "release Escape"));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void BrowsingCarsShowsPriceOrSelectAndMovesTheCamera()
    {
        // With only Car3 saved, the second car shows its 500 price and Unlock, the third shows
        // Select, and the fourth shows 2000.
        PlayerPrefs.SetInt("Car3", 1);
        Play("click MenuManager.GoToCarPanel");
        Assert.True(Shown("CarSelectPanel"));
        Assert.False(Get<splineMove>("Allcarspline").paused);

        Play("click MenuManager.Next");
        Assert.Equal("500", Get<Text>("priceText").text);
        Assert.True(Shown("UnlockButton"));
        Assert.False(Shown("SelectButton"));

        Play("click MenuManager.Next");
        Assert.True(Shown("SelectButton"));
        Assert.False(Shown("UnlockButton"));

        var x = Find("MainCamera").transform.position.x;
        Play("click MenuManager.Next", "click MenuManager.Next", "wait 1");
        Assert.Equal(4, MenuManager.TruckSelection);
        Assert.Equal("2000", Get<Text>("priceText").text);
        Assert.True(Find("MainCamera").transform.position.x > x);

        // Back from the stage panel, the fourth car stays the chosen one.
        Play("click MenuManager.SelectCar4", "click MenuManager.BackToCarPanel");
        Assert.True(Shown("CarSelectPanel"));
        Assert.Equal(4, MenuManager.TruckSelection);

        // From the fourth car, Previous is expected to land on the first, which has an empty price
        // text.
        Play("click MenuManager.Previous");
        Assert.Equal(1, MenuManager.TruckSelection);
        Assert.Equal("", Get<Text>("priceText").text);

        // Leaving the car panel prints a StartApp ad and pauses the spline that opening the panel
        // started.
        Assert.Contains("StartApp: ad shown", Play("click MenuManager.CStocp"));
        Assert.True(Shown("StartPanel"));
        Assert.False(Shown("CarSelectPanel"));
        Assert.True(Get<splineMove>("Allcarspline").paused);
    }

    [Fact]
    public void UnlockingACarTakesItsPriceOrSaysNotEnough()
    {
        // 600 covers the second car's 500, leaving 100, which is too little for the third, so its
        // pref and the score stay put.
        PlayerPrefs.SetInt("HightScore", 600);
        Play("click MenuManager.GoToCarPanel", "click MenuManager.Next", "click MenuManager.UnlockCars");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
        Assert.Equal(100, PlayerPrefs.GetInt("HightScore"));
        Assert.False(Shown("NotEnough"));

        Play("click MenuManager.Next", "click MenuManager.UnlockCars");
        Assert.True(Shown("NotEnough"));
        Assert.Equal(0, PlayerPrefs.GetInt("Car3"));
        Assert.Equal(100, PlayerPrefs.GetInt("HightScore"));
    }

    [Fact]
    public void FreePointsNeedAReadyVideo()
    {
        // A new install starts at 0, so a finished video gives 500; the second request finds no
        // ready video and pays nothing.
        Assert.Contains("Unity Ads: video shown", Play("click MenuManager.FreePoints"));
        Assert.Equal(500, PlayerPrefs.GetInt("HightScore"));
        Assert.False(Shown("VideoNot"));

        Play("click MenuManager.FreePoints");
        Assert.True(Shown("VideoNot"));
        Assert.Equal(500, PlayerPrefs.GetInt("HightScore"));

        Play("click MenuManager.RemoveVideoNot");
        Assert.False(Shown("VideoNot"));

        // A video closed before its end gives nothing.
        Play("click MenuManager.FreeStage", "click GameManager.BackToMenu");
        // The trip through a free ride and back readies another video, as the test expects; the
        // skip flag makes that video close early.
        Advertisement.SkipNextVideo = true;
        Assert.Contains("Unity Ads: video shown", Play("click MenuManager.FreePoints"));
        Assert.Equal(500, PlayerPrefs.GetInt("HightScore"));
    }

    [Fact]
    public void AStageButtonLoadsTheRaceThreeSecondsLater()
    {
        Play("click MenuManager.SelectCar4");
        Assert.True(Shown("StageSelectPanel"));

        // At 2.9 seconds scene 0 is still loaded with the panel and ads already up; 0.2 seconds
        // more passes the three-second mark and scene 2 loads.
        var output = Play("click MenuManager.Stage7", "wait 2.9");
        Assert.Equal(7, MenuManager.StageSelection);
        Assert.True(Shown("LoadingPanel"));
        Assert.Contains("Unity Ads: video shown", output);
        Assert.Contains("AdMob: banner Native1 380x250 shown at TOP_LEFT", output);
        Assert.Equal(0, Application.loadedLevel);

        Assert.Contains("scene 2 loaded", Play("wait 0.2"));
    }

    [Fact]
    public void FreeRideLoadsTheRaceAtOnce()
    {
        Play("click MenuManager.Stage4");
        Assert.Contains("scene 2 loaded", Play("click MenuManager.FreeStage"));
        Assert.Equal(0, MenuManager.StageSelection);
    }

    [Fact]
    public void MenuCameraRigMovesTowardTheChosenCarsView()
    {
        // Sum of the absolute axis differences, e.g. 5 from (0,0,0) to (1,2,2); only the values
        // before and after a move are compared.
        static float Distance(Vector3 a, Vector3 b) => System.MathF.Abs(a.x - b.x) + System.MathF.Abs(a.y - b.y) + System.MathF.Abs(a.z - b.z);
        Play("wait 1");
        var rig = Find("Camtwo").transform;
        var before = Distance(rig.position, Find("views1").transform.position);
        Play("click MenuManager.Next", "wait 1");
        Assert.True(Distance(rig.position, Find("views1").transform.position) < before);
        Assert.InRange(rig.eulerAngles.y, 1, 20);

        // Key 5 heads for views4 and must cover more than half the way in one second.
        var toOverview = Distance(rig.position, Find("views4").transform.position);
        Play("key Alpha5", "release Alpha5", "wait 1");
        Assert.True(Distance(rig.position, Find("views4").transform.position) < toOverview / 2);

        Play("click Camtwo.Next");
        Assert.Equal(1, Camtwo.Page);
        Assert.True(Shown("prevbtn"));
        Play("click Camtwo.Previo");
        Assert.Equal(0, Camtwo.Page);
        Assert.False(Shown("prevbtn"));
    }

    [Fact]
    public void LinksOpenTheStore()
    {
        var output = Play("click MenuManager.RateUs", "click MenuManager.More");
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=", output);
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/developer?id=", output);
    }
}
