using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FMODUnity;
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
        RestoreStatics();
    }

    static List<(FieldInfo field, object value, object[] items)> statics;

    /// <summary>Puts every static field of the game back as it was after the static constructors ran,
    /// collections with their first items: a test starts as a fresh run of the game.</summary>
    static void RestoreStatics()
    {
        if (statics == null)
        {
            var types = Scripts.GetTypes().Where(t => !t.ContainsGenericParameters).ToList();
            foreach (var t in types) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            statics = types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsLiteral).Select(f => (f, v: f.GetValue(null)))
                .Select(x => (x.f, x.v, x.v is IList l && !(x.v is Array) ? l.Cast<object>().ToArray()
                    : x.v is IDictionary d ? d.Keys.Cast<object>().Select(k => (object)new DictionaryEntry(k, d[k])).ToArray() : null)).ToList();
        }
        foreach (var (field, value, items) in statics)
        {
            if (!field.IsInitOnly) field.SetValue(null, value);
            if (value is IList l && items != null) { l.Clear(); foreach (var i in items) l.Add(i); }
            if (value is IDictionary d) { d.Clear(); foreach (DictionaryEntry e in items) d[e.Key] = e.Value; }
        }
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

    // ---- shared by the test classes ----
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public static void Set(object o, string field, object v) => o.GetType().GetField(field, Members).SetValue(o, v);
    public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Members).GetValue(o);

    /// <summary>A component on a new inactive object, so its Awake waits for the inspector values.</summary>
    public static T Inactive<T>(string name, out GameObject go) where T : Component
    {
        go = new GameObject(name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    /// <summary>The fire action as the input hub raises it, then a frame.</summary>
    public static void Fire() { InputMaster.onFirePressed.Invoke(); StandIn.Step(); }

    /// <summary>A straight curve from v0 at 0 to v1 at t1.</summary>
    public static AnimationCurve Line(float t1, float v0, float v1) => new AnimationCurve(new Keyframe(0, v0, (v1 - v0) / t1, (v1 - v0) / t1), new Keyframe(t1, v1, (v1 - v0) / t1, (v1 - v0) / t1));

    public static StudioEventEmitter Emitter(string path, GameObject on = null)
    {
        var e = (on ?? new GameObject(path)).AddComponent<StudioEventEmitter>();
        e.EventReference = EventReference.Find(path);
        return e;
    }

    public static float Param(StudioEventEmitter e, string name)
    {
        Assert.Equal(FMOD.RESULT.OK, e.EventInstance.getParameterByName(name, out float v));
        return v;
    }

    public static float Global(string name)
    {
        Assert.Equal(FMOD.RESULT.OK, RuntimeManager.StudioSystem.getParameterByName(name, out float v));
        return v;
    }
}
