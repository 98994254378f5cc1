using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine with the game's build settings, and builds its scene
/// through the console host's commands, as a player of the host would.
/// </summary>
public abstract class HostTest
{
    readonly StringWriter log = new StringWriter();

    protected HostTest()
    {
        Engine.Reset();
        Console.SetOut(log);
        Run("build loading Main_Menu Level_Selection Loading_Level Level1 Level2 Level3");
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines)
            Host.Exec(line);
    }

    protected static GameObject O(string name) => Engine.objects.Find(o => o.name == name);

    protected static bool Active(string name) => O(name).activeSelf;

    protected static int Loaded => SceneManager.GetActiveScene().buildIndex;

    /// <summary>How many lines of the console output contain the text.</summary>
    protected int Logged(string text) => Regex.Matches(log.ToString(), Regex.Escape(text)).Count;
}
