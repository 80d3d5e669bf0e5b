using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One of the example's scenes, started as a fresh run of the app, with what it prints.
/// </summary>
public sealed class Scene : IDisposable
{
    static Dictionary<FieldInfo, object> first;
    public StringWriter printed = new StringWriter();
    TextWriter console = Console.Out;

    public Scene(string name)
    {
        // A new run starts with every static field at its first value, and an empty scene.
        if (first == null)
        {
            first = typeof(gameManager).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes())
                .Where(type => !type.ContainsGenericParameters)
                .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(field => !field.IsLiteral && !field.IsInitOnly)
                .ToDictionary(field => field, field => field.GetValue(null));
        }
        foreach (KeyValuePair<FieldInfo, object> field in first)
        {
            field.Key.SetValue(null, field.Value);
        }
        Engine.roots.Clear();
        UnityEngine.Random.InitState(1);
        Console.SetOut(printed);
        if (name == "penalty")
        {
            Program.Penalty();
        }
        else
        {
            Program.Viewer();
        }
    }

    public void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    /// <summary>
    /// Play, a group and a team, then waits for the selection to close.
    /// </summary>
    public void Choose(int group, int team)
    {
        Run("click Onclick_Play", "click Onclick_" + group, "click OnclickTeamSelect_" + team, "wait 1.6");
    }

    /// <summary>
    /// The player's swipe from the middle of the screen, dx to the side and 100 up, until its result;
    /// or, when the AI shoots, the wait for its kick and result.
    /// </summary>
    public void Kick(int dx)
    {
        if (GoalKeeperHorizontalFly.share.IsAIControl)
        {
            Run("down 500 100", "up " + (500 + dx) + " 200", "wait 0.6");
        }
        else
        {
            Run("wait 3.5");
        }
    }

    /// <summary>
    /// Kicks until done holds; the player's kicks go dx to the side.
    /// </summary>
    public void KickUntil(Func<bool> done, int dx)
    {
        for (int kick = 0; kick < 500 && !done(); kick++)
        {
            Kick(dx);
        }
        Assert.True(done());
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
