using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes from a first run (empty PlayerPrefs), with what the game logs captured. A test fails if
/// the game logged an exception, unless it expects one.
/// </summary>
public abstract class Play : IDisposable
{
    static Play() { Scenes.Register(); }

    readonly TextWriter console = Console.Out;
    protected readonly StringWriter log = new StringWriter();
    protected bool expectsException;

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        if (!expectsException) Assert.DoesNotContain("Exception", log.ToString());
    }

    /// <summary>
    /// From the intro to the garage, through the first-run tutorial.
    /// </summary>
    protected void toGarage()
    {
        Host.Load("CompanyIntroScene");
        Host.Wait(2.3f);
        for (int i = 0; i < 3; i++) click("NextTipBtn");
        Host.Wait(0.1f);
        click("PlayBtn");
    }

    /// <summary>
    /// From the garage to the race's grid, through the level list and the loading screen.
    /// </summary>
    protected void toRace()
    {
        click("GoToLevelsBtn");
        Host.Wait(11);
        click("Level1Btn");
        Host.Wait(3.5f);
        Assert.Equal("1", Application.loadedLevelName);
    }

    protected static void click(string name) { Assert.True(Host.Click(name), "no active " + name); }

    protected static string text(string name) { return UnityEngine.Object.FindObjectsOfType<Text>().First(t => t.name == name).text; }

    protected static bool active(string name) { return UnityEngine.Object.FindObjectsOfType<Transform>().Any(t => t.name == name); }

    protected bool logged(string message) { return log.ToString().Contains(message); }
}
