/*
 * Starts races through the menu and checks the race scene: which stage, car, arrow and panels
 * show, how checkpoints, water, the countdown, pause and steering modes change them, and which ads
 * and saved prefs follow. Race picks the car by Next clicks and loads the stage three seconds
 * after its button, so each check starts in a running scene with the time scale at 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void RaceShowsOnlyTheChosenStageAndTheSavedScore()
    {
        // The saved 90 is what the race's score text must show; every other stage root and panel
        // starts hidden.
        PlayerPrefs.SetInt("HightScore", 90);
        Race(1, 4);
        Assert.True(Shown("Stage4"));
        Assert.False(Shown("Stage1") || Shown("Stage3") || Shown("Stage5") || Shown("PausePanel") || Shown("FailPanel") || Shown("ratepenal"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("90", Get<Text>("scoreText").text);
    }

    [Fact]
    public void EveryThirdStageAsksForARatingWithTimeFrozen()
    {
        // Stage 6 opens the rating panel at start with time stopped; either answer closes it and
        // sets the scale back to 1, and a restart asks again.
        Race(1, 6);
        Assert.True(Shown("ratepenal"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("Application.OpenURL", Play("click GameManager.Rates"));
        Assert.False(Shown("ratepenal"));
        Assert.Equal(1f, Time.timeScale);

        Play("click GameManager.Restart");
        Assert.True(Shown("ratepenal"));
        Play("click GameManager.Notnow");
        Assert.False(Shown("ratepenal"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheChosenCarIsPlacedAtTheStageStartWithItsArrow()
    {
        // The second car gets stage 5's start point (280, 3, 388), the camera target and the only
        // visible arrow; the other cars' controllers stay off.
        Race(2, 5);
        Assert.True(Get<RCCCarControllerV2>("Car2").enabled);
        Assert.False(Get<RCCCarControllerV2>("Car1").enabled || Get<RCCCarControllerV2>("Car3").enabled || Get<RCCCarControllerV2>("Car4").enabled);
        Assert.Equal("(280, 3, 388)", Find("Car2").transform.position.ToString());
        Assert.Same(Find("Car2").transform, Get<RCCCarCamera>("MainCam").playerCar);
        Assert.True(Shown("Arrow2"));
        Assert.False(Shown("Arrow1") || Shown("Arrow3") || Shown("Arrow4"));

        // From car 2, three Next clicks pass cars 3 and 4 and wrap to car 1, which stage 4 places
        // at (52, 5, 500) facing 45 degrees, checked to two decimals.
        Play("click GameManager.BackToMenu", "click MenuManager.GoToCarPanel", "click MenuManager.Next", "click MenuManager.Next", "click MenuManager.Next");
        Play("click MenuManager.SelectCar4", "click MenuManager.Stage4", "wait 3");
        Assert.True(Get<RCCCarControllerV2>("Car1").enabled);
        Assert.Equal("(52, 5, 500)", Find("Car1").transform.position.ToString());
        Assert.Equal(45, Find("Car1").transform.eulerAngles.y, 2);
        Assert.True(Shown("Arrow1"));
    }

    [Fact]
    public void FreeRideHasNoArrowCountdownOrCheckpointText()
    {
        Play("click MenuManager.FreeStage", "wait 3");
        Assert.False(Shown("Arrow1") || Shown("Arrow2") || Shown("Arrow3") || Shown("Arrow4"));
        Assert.Equal("", Get<Text>("Timetxt").text);
        Assert.Equal("", Get<Text>("CheckPointLeftText").text);
    }

    [Fact]
    public void PauseMenuFreezesAndResumeUndoesIt()
    {
        Race(3, 2);
        Play("click GameManager.Next");
        // Next from an unfinished race still returns to scene 0, opening on the stage panel with
        // the third car kept.
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Shown("StageSelectPanel"));
        Assert.False(Shown("StartPanel"));
        Assert.Equal(3, MenuManager.TruckSelection);

        Play("click MenuManager.Stage2", "wait 3");
        // Pausing shows a Unity video and a 280x250 banner, hides the gamepad and stops audio and
        // time; resuming shows a 320x50 banner and undoes each of these.
        var output = Play("click GameManager.Pause");
        Assert.True(Shown("PausePanel"));
        Assert.False(Shown("GamePadPanel"));
        Assert.True(AudioListener.pause);
        Assert.Contains("Unity Ads: video shown", output);
        Assert.Contains("AdMob: banner Native1 280x250 shown", output);
        Assert.Equal(0f, Time.timeScale);

        Assert.Contains("AdMob: banner Native1 320x50 shown", Play("click GameManager.Resume"));
        Assert.False(Shown("PausePanel"));
        Assert.True(Shown("GamePadPanel"));
        Assert.False(AudioListener.pause);
        Assert.Equal(1f, Time.timeScale);

        Assert.Contains("scene 2 loaded", Play("click GameManager.Restart"));
        Play("click GameManager.Pause");
        // Leaving for the menu while paused must set the time scale back to 1.
        Assert.Contains("scene 0 loaded", Play("click GameManager.BackToMenu"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("StartPanel"));
    }

    [Fact]
    public void CheckpointsCountDownAndTheFinishCompletesTheStage()
    {
        Race(1, 1);
        Assert.Equal("C h e c k P o i n t  : 3", Get<Text>("CheckPointLeftText").text);
        Assert.True(Get<SpriteRenderer>("CP0").enabled);
        Assert.False(Get<BoxCollider>("CP1").enabled);

        Play("enter CP0");
        // Each checkpoint is worth 30 from a score of 0; its collider goes off at once, while CP0
        // hides and CP1 turns on only after 0.3 seconds.
        Assert.Equal(30, PlayerPrefs.GetInt("HightScore"));
        Assert.False(Get<BoxCollider>("CP0").enabled);
        Play("wait 0.3");
        Assert.False(Shown("CP0"));
        Assert.True(Get<SpriteRenderer>("CP1").enabled && Get<BoxCollider>("CP1").enabled);
        Assert.Equal("C h e c k P o i n t  : 2", Get<Text>("CheckPointLeftText").text);

        Play("enter CP1", "wait 0.3");
        var output = Play("enter CP2");
        // Three checkpoints give 3 × 30 = 90; the last one starts the ad overlay, and four seconds
        // later the complete panel, the saved Stage2 unlock and a frozen clock follow.
        Assert.Equal(90, PlayerPrefs.GetInt("HightScore"));
        Assert.True(Shown("Adsloading"));
        Assert.False(Shown("Arrow") || Shown("GamePanel") || Shown("CP2"));
        Assert.Contains("Unity Ads: video shown", output);

        output = Play("wait 4");
        Assert.True(Shown("CompeletPanel"));
        Assert.False(Shown("Adsloading"));
        Assert.Contains("AdMob: banner Native1 280x250 shown", output);
        Assert.Equal(1, PlayerPrefs.GetInt("Stage2"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void WaterSwapsTheWheelsAndSplashesUntilTerrain()
    {
        Race(1, 1);
        Play("enter Water");
        // Water swaps the wheels at once, adds the screen splash and wipers after 0.5 seconds and
        // clears all splashes by three seconds in.
        Assert.True(Shown("WaterWheel") && Shown("WaterSplash"));
        Assert.False(Shown("GroundWheel") || Shown("WaterSplashOnScreen"));
        Play("wait 0.5");
        Assert.True(Shown("WaterSplashOnScreen") && Shown("Wipers"));
        Play("wait 2.5");
        Assert.False(Shown("WaterSplash") || Shown("WaterSplashOnScreen") || Shown("Wipers"));

        Assert.False(Shown("WheelSplash"));
        // Throttle while in the water turns on the wheel splash.
        Play("key W", "release W");
        Assert.True(Shown("WheelSplash"));

        Play("enter Terrain");
        Assert.True(Shown("GroundWheel"));
        Assert.False(Shown("WaterWheel"));
    }

    [Fact]
    public void CountdownEndsInGameOver()
    {
        Race(1, 2);
        // Stage 2 starts at 50 and drops one per second.
        Assert.Equal("50", Get<Text>("Timetxt").text);
        Play("wait 1");
        Assert.Equal("49", Get<Text>("Timetxt").text);

        Play("wait 49.5");
        // At 50.5 seconds the text reads 0 but the overlay waits; by 51.1 it is up with a video,
        // and the game-over panel with its banner follows between 54.9 and 55.2.
        Assert.Equal("0", Get<Text>("Timetxt").text);
        Assert.False(Shown("Adsloading"));
        var output = Play("wait 0.6");
        Assert.True(Shown("Adsloading"));
        Assert.False(Shown("GamePad"));
        Assert.Contains("Unity Ads: video shown", output);

        Play("wait 3.8");
        Assert.False(Shown("GameOverPanal"));
        Assert.Contains("AdMob: banner Native1 280x250 shown", Play("wait 0.3"));
        Assert.True(Shown("GameOverPanal"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ArrowFacesTheCurrentCheckpoint()
    {
        Race(1, 2);
        // The arrow stands at the origin, CP3 and CP4 about 30 and 40 to the right of 100 ahead.
        Assert.InRange(Find("Arrow").transform.eulerAngles.y, 15.7f, 17.7f);
        // Entering CP3 turns the arrow to CP4: atan(40/100) ≈ 21.8°, against atan(30/100) ≈ 16.7°
        // before, each allowed one degree either side.
        Play("enter CP3", "wait 0.3");
        Assert.InRange(Find("Arrow").transform.eulerAngles.y, 20.8f, 22.8f);
    }

    [Fact]
    public void SteeringModeCyclesAllCars()
    {
        Race(1, 1);
        // Starting from mode 1, clicks cycle through the steering wheel on every car with the Left
        // and Right buttons hidden, then the accelerometer, then the buttons with both off.
        Play("click ChangeControl.StearingOnOff");
        Assert.False(Shown("Left") || Shown("Right"));
        Assert.True(Get<RCCCarControllerV2>("Car1").steeringWheelControl && Get<RCCCarControllerV2>("Car4").steeringWheelControl);

        Play("click ChangeControl.StearingOnOff");
        Assert.True(Get<RCCCarControllerV2>("Car2").useAccelerometerForSteer);
        Assert.False(Get<RCCCarControllerV2>("Car2").steeringWheelControl);

        Play("click ChangeControl.StearingOnOff");
        Assert.True(Shown("Left") && Shown("Right"));
        Assert.False(Get<RCCCarControllerV2>("Car3").useAccelerometerForSteer || Get<RCCCarControllerV2>("Car3").steeringWheelControl);
    }

    [Fact]
    public void ThrottleSpinsTheWheelAndShowsTheWake()
    {
        Race(1, 1);
        Assert.False(Shown("FLeft"));
        var wheel = Find("LeftWheel").transform;
        Play("key S");
        Assert.True(Shown("FLeft") && Shown("Particle4"));
        // Precision 0 rounds both sides to whole degrees, so 33.7 becomes 34 and the wheel angle
        // must round to 34 too.
        Assert.Equal(33.7f, wheel.eulerAngles.x, 0);
        Play("release S");
        Assert.False(Shown("FLeft") || Shown("Particle2"));

        Play("click GameManager.CheckKeyDown");
        Assert.True(Shown("Particle3"));
        Play("click GameManager.CheckKeyUp");
        Assert.False(Shown("Particle3"));

        var spun = Find("RightWheel").transform.rotation;
        Play("wait 0.1");
        // Rotations are compared as text; 0.1 seconds must change the right wheel's angles and
        // CP0's z turn and height.
        Assert.NotEqual(spun.eulerAngles.ToString(), Find("RightWheel").transform.eulerAngles.ToString());
        var checkpoint = Find("CP0").transform;
        var (turn, height) = (checkpoint.eulerAngles.z, checkpoint.position.y);
        Play("wait 0.1");
        Assert.NotEqual(turn, checkpoint.eulerAngles.z);
        Assert.NotEqual(height, checkpoint.position.y);
    }

    [Fact]
    public void TheRingPlaysItsSoundForThePlayersCar()
    {
        Race(1, 1);
        // Entering the ring with the player's car prints its message and starts the ring's audio.
        Assert.Contains("Sound Played", Play("enter Ring"));
        Assert.True(Get<AudioSource>("Ring").isPlaying);
    }

    [Fact]
    public void CompletePanelShowsGameCompleteWhenItFirstShows()
    {
        Race(1, 1);
        Assert.False(Shown("GameComplete"));
        DriveStage1ToTheFinish();
        // 4.1 seconds after the finish clears the four-second ad delay, and the panel shows
        // GameComplete on its first showing.
        Play("wait 4.1");
        Assert.True(Shown("CompeletPanel"));
        Assert.True(Shown("GameComplete"));
    }
}
