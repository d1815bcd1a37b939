using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh stand-in: no objects, no scenes, empty saved data.</summary>
public static class Game
{
    public static readonly Assembly Scripts = typeof(SceneSystem).Assembly;

    public static void Fresh()
    {
        var dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        StandIn.Echo = false;
        StandIn.Reset(dir);
        ClearEvents(typeof(SceneSystem));
    }

    /// <summary>Drops every subscriber of a static class's events (the game keeps them in statics).</summary>
    public static void ClearEvents(Type type)
    {
        foreach (var e in type.GetEvents(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            type.GetField(e.Name, BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, null);
    }

    /// <summary>Boots the game as the player does: persistent scene, then the start-up hooks.</summary>
    public static void Boot(Action buildPersistentScene = null)
    {
        var settings = Resources.Load<SceneSystemSettings>("Settings/SceneSystem");
        StandIn.BuildScenes.Add(settings.persistentScene.ScenePath);
        StandIn.BuildScenes.Add(settings.entryScene.ScenePath);
        StandIn.Boot(Scripts, settings.persistentScene.ScenePath, buildPersistentScene);
    }

    public static bool Logged(string line) => StandIn.Log.Any(l => l.Contains(line));
}
