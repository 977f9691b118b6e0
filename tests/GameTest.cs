using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a new install through the example's host, on the first Play, with its output
/// captured. Prefs set before that are the saved game.
/// </summary>
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();
    Host host;

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        MenuManager.TruckSelection = MenuManager.StageSelection = 0;
        GameManager.GoToStagePanel = GameManager.SelectedCar = 0;
        CarCollision.CheckPointIndex = Timer.GameOverChecker = Camtwo.Page = LeftWheelRotation.ButtonClicked = 0;
        ChangeControl.ControlMode = 1;
        Time.timeScale = 1;
        AudioListener.pause = false;
        Engine.QuitRequested = false;
    }

    /// <summary>Runs the commands; returns what they printed.</summary>
    protected string Play(params string[] commands)
    {
        var start = output.ToString().Length;
        host ??= new Host();
        foreach (var command in commands) host.Run(command);
        return output.ToString()[start..];
    }

    /// <summary>Picks a car (1 to 4) in the menu and starts a stage from its button.</summary>
    protected void Race(int car, int stage)
    {
        Play("click MenuManager.GoToCarPanel");
        for (int i = 1; i < car; i++) Play("click MenuManager.Next");
        Play("click MenuManager.SelectCar4", "click MenuManager.Stage" + stage, "wait 3");
    }

    /// <summary>Drives stage 1 through both checkpoints into the finish.</summary>
    protected string DriveStage1ToTheFinish() => Play("enter CP0", "wait 0.3", "enter CP1", "wait 0.3", "enter CP2");

    protected GameObject Find(string name) => host.Find(name);
    protected bool Shown(string name) => host.Find(name).activeSelf;
    protected T Get<T>(string name) => host.Find(name).GetComponent<T>();
}
