/*
 * Drives the scene system through boot, GoTo, GoToAsync and RestartScene, and checks both the
 * order of scene events and which scenes end up loaded. Each test starts from Game.Fresh and
 * Game.Boot and advances time with StandIn.RunFor. Record collects the scene system's start and
 * finish events together with Unity's load and unload callbacks into one ordered list. Where
 * Record is called decides what a test sees: after Boot in the first test, or after the boot has
 * settled in the others, so that only the change under test is recorded.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneFlowTests
{
    /// <summary>
    /// The persistent scene is expected to stay loaded at index 0 while levels change; Entry is the
    /// level that boot goes to, and Other is the level the tests change to.
    /// </summary>
    const string Persistent = "Assets/Scenes/Persistent.unity", Entry = "Assets/Scenes/Level1.unity", Other = "Assets/Scenes/Level2.unity";

    /// <summary>
    /// Each call adds new handlers to all four events and tags each entry with a scene path, so a
    /// single list shows how scene-system events and Unity scene callbacks interleave.
    /// </summary>
    static List<string> Record()
    {
        var events = new List<string>();
        SceneSystem.OnSceneChangeStarted += () => events.Add("started");
        // The finish entry reads the active scene at the moment the event fires, so it names the
        // level that became active rather than the one that was requested.
        SceneSystem.OnSceneChangeFinished += () => events.Add("finished:" + SceneManager.GetActiveScene().path);
        SceneManager.sceneUnloaded += s => events.Add("unloaded:" + s.path);
        SceneManager.sceneLoaded += (s, m) => events.Add("loaded:" + s.path);
        return events;
    }

    [Fact]
    public void BootEntersTheEntrySceneBesideThePersistentOne()
    {
        Game.Fresh();
        Game.Boot();
        // Recording starts only after Boot returns, and the expected list holds no "started"
        // entry.
        var events = Record();
        StandIn.RunFor(2);
        Assert.True(Game.Logged("SceneSystem.cs: GoTo(" + Entry + ") called"));
        Assert.Equal(new[] { "loaded:" + Entry, "finished:" + Entry }, events);
        // Two scenes are open: the persistent one plus the entry level.
        Assert.Equal(2, SceneManager.sceneCount);
        Assert.Equal(Entry, SceneSystem.GetCurrentScene().Value.path);
        Assert.False(SceneSystem.IsOnlyPersistentLoaded());
    }

    [Fact]
    public void GoToUnloadsTheLevelThenLoadsTheTargetAndIgnoresCallsWhileBusy()
    {
        Game.Fresh();
        Game.Boot();
        StandIn.RunFor(2);
        var events = Record();
        SceneSystem.GoTo(Other);
        // This call comes while the change to Other is still running, and the expected events show
        // that it has no effect.
        SceneSystem.GoTo(Entry);
        StandIn.RunFor(2);
        Assert.Equal(new[] { "started", "unloaded:" + Entry, "loaded:" + Other, "finished:" + Other }, events);
        Assert.Equal(Other, SceneSystem.GetCurrentScene().Value.path);
        Assert.Equal(Persistent, SceneManager.GetSceneAt(0).path);
    }

    [Fact]
    public void GoToAsyncGivesTheNewSceneAndIsCancelledWhileAChangeRuns()
    {
        Game.Fresh();
        Game.Boot();
        StandIn.RunFor(2);
        var task = SceneSystem.GoToAsync(Other).Task;
        // The second request comes before any frame has run, so its task is expected to be
        // cancelled at once rather than queued behind the first.
        var busy = SceneSystem.GoToAsync(Entry).Task;
        Assert.True(busy.IsCanceled);
        StandIn.RunFor(2);
        Assert.Equal(TaskStatus.RanToCompletion, task.Status);
        Assert.Equal(Other, task.Result.path);
    }

    [Fact]
    public void RestartSceneReloadsTheCurrentLevelAndObjectsCreatedInItAreGone()
    {
        Game.Fresh();
        Game.Boot();
        StandIn.RunFor(2);
        // The crate is created after boot has settled, so it belongs to the active scene, which is
        // the entry level; the comparison with null at the end uses Unity's equality, which treats
        // destroyed objects as null.
        var inLevel = new GameObject("crate");
        var events = Record();
        SceneSystem.RestartScene();
        StandIn.RunFor(2);
        Assert.Equal(new[] { "started", "unloaded:" + Entry, "loaded:" + Entry, "finished:" + Entry }, events);
        Assert.True(inLevel == null);
    }
}
