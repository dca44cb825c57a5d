using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, on a cleared engine, as a fresh run of the app would, and
/// keeps what it writes to the screen.
/// </summary>
public abstract class GameTest
{
    readonly StringWriter screen = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(screen);
        Engine.Reset();
        RotateBus.selectedCar = 0;
        AdManager.Num = 0;
        Program.Boot();
        LgManage.instance.GameGetIPCallBack("false");
    }

    protected string[] Lines => screen.ToString().Split(Environment.NewLine);

    protected void Clear()
    {
        screen.GetStringBuilder().Clear();
    }

    protected static T Live<T>() where T : Component
    {
        return (T)Engine.Find(typeof(T));
    }

    protected static void Wait(float seconds)
    {
        Engine.Run(seconds);
    }

    /// <summary>
    /// Chooses the level on the main menu; gameplay is loaded and started two frames later.
    /// </summary>
    protected static void Play(int level)
    {
        Live<Levels>().LevelSelection(level);
        Wait(0.1f);
    }

    protected static void Home()
    {
        Live<Controlmanager>().Home();
        Wait(0.1f);
    }
}
