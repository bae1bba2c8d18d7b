// Test helper: starts the scenes that example/ registers, as the player does, with PlayerPrefs in a
// file of the test's own and the stand-in's random draw fixed.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    Commands commands;

    /// <summary>Starts at the splash screen with these "key TAB value" PlayerPrefs saved.</summary>
    protected void Start(params string[] saved)
    {
        File.WriteAllLines(prefs, saved);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        UnityEngine.Random.seed = 7;
        Scenes.Start();
        commands = new Commands(TextWriter.Null);
    }

    /// <summary>From the splash screen through the menu's play button into Jogo.</summary>
    protected GerenciadorPontosEVida StartGame(params string[] saved)
    {
        Start(saved);
        Run("wait 4.1", "tap btnJogar");
        Seconds(() => Host.sceneName == "Jogo", 1f);
        Host.Step();
        return Find("Gerenciador de  Jogo").GetComponent<GerenciadorPontosEVida>();
    }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines) commands.Run(line);
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }

    protected static string Text(string name) { return Find(name).GetComponent<exSpriteFont>().text; }

    protected static string Pref(string key) { return PlayerPrefs.GetString(key); }

    /// <summary>Steps frames until the condition holds (at most max seconds) and returns the time taken.</summary>
    protected static float Seconds(Func<bool> condition, float max)
    {
        int frames = 0;
        while (!condition() && frames++ < max / Host.Frame) Host.Step();
        Assert.True(condition());
        return frames * Host.Frame;
    }

    public void Dispose() { File.Delete(prefs); }
}
