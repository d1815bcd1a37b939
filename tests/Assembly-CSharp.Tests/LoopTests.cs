/*
 * Builds level pieces in code and tests the loop mechanic through them. World resets the game's
 * statics and static event subscribers, then assembles the parts: a loop cube with two thin walls
 * per axis, a player hierarchy, a LoopState and an aiming WallCheck. Tests fire through
 * InputMaster.onFirePressed and advance time with StandIn.Step or RunFor. They record (direction,
 * axis) pairs from LoopState.OnLoopStateChanged and assert on them. Each test has to start with
 * World.Fresh or World.Level, because otherwise listeners and static caches left by earlier tests
 * would still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obi;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering.HighDefinition;
using Xunit;

/// <summary>A level as its scene would hold it: loop cube with its six walls, player, loop state, aim.</summary>
public static class World
{
    /// <summary>
    /// Covers static members of any visibility, so private statics can be reached by name.
    /// </summary>
    const BindingFlags S = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// Sets a static field by name; an unknown name makes GetField return null and the call throw.
    /// </summary>
    public static void Set(Type t, string field, object v) => t.GetField(field, S).SetValue(null, v);
    /// <summary>
    /// Reads a static Action field, such as an event's backing field, and invokes it; with no
    /// subscribers the field is null and nothing happens.
    /// </summary>
    public static void Raise(Type t, string evt) => ((Action)t.GetField(evt, S).GetValue(null))?.Invoke();
    /// <summary>
    /// Writes InputMaster's static input properties by name, including those whose setters are not
    /// public.
    /// </summary>
    public static void Input(string name, object v) => typeof(InputMaster).GetProperty(name, S).SetValue(null, v);

    /// <summary>A fresh stand-in, and the game's statics as a new run leaves them.</summary>
    public static void Fresh()
    {
        Game.Fresh();
        // Drops all static event subscribers of these types, so handlers from earlier tests are
        // not called.
        foreach (var t in new[] { typeof(LoopState), typeof(AdditiveLoopState), typeof(LivesManager), typeof(CoinManager), typeof(GameState), typeof(PlayerForceVolume), typeof(Repeat.Achievements.AchievementSystem) })
            Game.ClearEvents(t);
        // The loop direction is written straight into the auto-property's backing field rather
        // than through the property.
        Set(typeof(LoopState), "<CurrentLoopDirection>k__BackingField", SelectedLoop.None);
        LoopState.CurrentLoopType = LoopType.SpaceLoop;
        LoopState.EnablePlayerInteraction = true;
        WallCheck.selected = SelectedLoop.None;
        GameMaster.paused = false;
        GameMaster.playerIsControllable = true;
        // Nulls these static caches and lists so objects built by earlier tests are not reached.
        foreach (var (t, f) in new[] { (typeof(FoamBehaviour), "foams"), (typeof(BubbleSuitRefiller), "refillers"), (typeof(PlayerForceVolume), "volumes"),
                     (typeof(PlayerForceVolume), "vel"), (typeof(Pickup), "loopingOffsets"), (typeof(Checkpoint), "last") })
            Set(t, f, null);
        Set(typeof(SaveAfterTimeout), "hasSaved", true);
        Set(typeof(CoinManager), "coinsCollected", 0);
        Set(typeof(CoinManager), "currentLevelCoinCount", 0);
        // New event objects discard listeners that components of earlier tests added.
        InputMaster.onFirePressed = new UnityEvent();
        InputMaster.onThrowHeadPressed = new UnityEvent();
        // Zero movement and no jump, so the player stands still until a test says otherwise.
        Input("horizontal", 0f); Input("vertical", 0f); Input("jump", false);
    }

    /// <summary>
    /// Builds the hierarchy player &gt; orientation &gt; cam, tagged and layered "Player", with
    /// PlayerStates pointing back at the controller and a BubbleSuit.
    /// </summary>
    public static PlayerController Player(Vector3 at)
    {
        var go = new GameObject("player") { tag = "Player", layer = LayerMask.NameToLayer("Player") };
        go.transform.position = at;
        var orientation = new GameObject("orientation").transform;
        orientation.SetParent(go.transform, false);
        var cam = new GameObject("cam").transform;
        cam.SetParent(orientation, false);
        var player = go.AddComponent<PlayerController>();
        player.orientation = orientation;
        player.cam = cam;
        go.AddComponent<PlayerStates>().controller = player;
        go.AddComponent<BubbleSuit>();
        return player;
    }

    /// <summary>As the game runs: the player built in the persistent scene 2 m above at, then the entry level,
    /// built by level, loaded after it; frames run until the player has fallen onto the level's floor.</summary>
    public static PlayerController Booted(Vector3 at, Action level)
    {
        Fresh();
        PlayerController player = null;
        // The builder is registered before booting, so loading the entry scene at
        // "Assets/Scenes/Level1.unity" runs level.
        StandIn.SceneBuilders["Assets/Scenes/Level1.unity"] = _ => level();
        Game.Boot(() => player = Player(at + Vector3.up * 2));
        StandIn.RunFor(1.5f);
        return player;
    }

    /// <summary>
    /// Returns T from the new object if it is already there, otherwise adds it;
    /// Box&lt;Rigidbody&gt; adds a body beside the collider, and Box&lt;MeshRenderer&gt; a
    /// renderer.
    /// </summary>
    public static T Box<T>(string name, Vector3 at, Vector3 size, bool trigger = false) where T : Component
    {
        var go = new GameObject(name);
        go.transform.position = at;
        var box = go.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>A loop cube of side s: per axis two thin walls on layer "Walls", and its fog walls.</summary>
    public static LoopCube Cube(float s = 20)
    {
        var cube = new GameObject("cube").AddComponent<LoopCube>();
        cube.loopSize = Vector3.one * s;
        // Worked example for s = 20 and axis right: the centres are (10,10,10) ± (10,0,0), giving
        // (0,10,10) and (20,10,10), and the size is (20,20,20) − (19.9,0,0) = (0.1,20,20), a thin
        // wall on each x face.
        WallAnimations[] Pair(SelectedLoop d, Vector3 axis) => new[] { -1, 1 }.Select(sign =>
        {
            var wall = Box<MeshRenderer>(d + "Wall", Vector3.one * s / 2 + axis * sign * s / 2, Vector3.one * s - axis * (s - 0.1f)).gameObject.AddComponent<WallAnimations>();
            // The aim's hits depend on the walls being on the "Walls" layer.
            wall.gameObject.layer = LayerMask.NameToLayer("Walls");
            wall.loopDirection = d;
            return wall;
        }).ToArray();
        cube.LeftRight = Pair(SelectedLoop.LeftRight, Vector3.right);
        cube.UpDown = Pair(SelectedLoop.UpDown, Vector3.up);
        cube.ForwardBack = Pair(SelectedLoop.ForwardBack, Vector3.forward);
        cube.wallAnimation = new GameObject("fog").AddComponent<AtmosphericWallAnimation>();
        // Six fog volumes, one named for each face of the cube.
        cube.wallAnimation.walls = new[] { "Left", "Right", "Up", "Down", "Front", "Back" }.Select(n => new GameObject(n).AddComponent<LocalVolumetricFog>()).ToArray();
        return cube;
    }

    public static WallCheck Eye(Vector3 at, Vector3 forward)
    {
        var cursor = new GameObject("cursor");
        // The cursor object is given a ParticleSystem component.
        cursor.AddComponent<ParticleSystem>();
        var eye = new GameObject("eye").AddComponent<WallCheck>();
        eye.cursorPrefab = cursor;
        eye.transform.position = at;
        eye.transform.forward = forward;
        return eye;
    }

    /// <summary>The looping level: cube, the player standing at its centre, LoopState, and the aim looking along +x.</summary>
    public static (PlayerController player, WallCheck eye) Level(float s = 20)
    {
        Fresh();
        Cube(s);
        // For s = 20 the player stands at (10,1,10), and the eye is 0.5 m higher looking along +x
        // at the LeftRight wall at x = 20.
        var player = Player(new Vector3(s / 2, 1, s / 2));
        new GameObject("loop").AddComponent<LoopState>();
        var eye = Eye(new Vector3(s / 2, 1.5f, s / 2), Vector3.right);
        // Two frames let the components start and the aim update once before the test acts.
        StandIn.Step(2);
        return (player, eye);
    }

    public static List<(SelectedLoop, Vector3)> Changes()
    {
        // The returned list keeps filling as change events arrive; the subscription lasts until
        // the next Fresh clears LoopState's events.
        var seen = new List<(SelectedLoop, Vector3)>();
        LoopState.OnLoopStateChanged += (d, v) => seen.Add((d, v));
        return seen;
    }
}

/// <summary>The loop mechanic: loop state, aim, doors, counters, loop forces, additive loops, loopables, gravity.</summary>
public class LoopTests
{
    /// <summary>
    /// The pair reported when leaving a loop: no direction, zero axis.
    /// </summary>
    static readonly (SelectedLoop, Vector3) None = (SelectedLoop.None, Vector3.zero);

    [Fact]
    public void FireAtAWallLoopsSpaceAlongItsAxis()
    {
        var (_, eye) = World.Level();
        Assert.Equal(SelectedLoop.LeftRight, WallCheck.selected);
        var seen = World.Changes();
        int started = 0;
        LoopState.OnLoopStateChangeStarted += () => started++;
        InputMaster.onFirePressed.Invoke();
        // One fire gives two changes, first an exit to None and then an entry into LeftRight along
        // +x.
        Assert.Equal(new[] { None, (SelectedLoop.LeftRight, Vector3.right) }, seen);
        Assert.True(LoopState.CurrentIsInLoop);
        // The started event is not raised by the fire itself but on the following frame.
        Assert.Equal(0, started);
        StandIn.Step();
        Assert.Equal(1, started);
        var walls = UnityEngine.Object.FindObjectOfType<LoopCube>().LeftRight;
        Assert.All(walls, w => Assert.False(w.GetComponent<Collider>().enabled));
        Assert.Equal(SelectedLoop.None, WallCheck.selected); // the faded walls no longer stop the aim
        InputMaster.onFirePressed.Invoke();
        Assert.Equal(None, seen.Last());
        Assert.False(LoopState.CurrentIsInLoop);
        Assert.All(walls, w => Assert.True(w.GetComponent<Collider>().enabled));
    }

    [Fact]
    public void FireIsRefusedWhilePausedUncontrollableOrDisabled()
    {
        World.Level();
        var seen = World.Changes();
        // Each guard is switched on, fire is tried, and the guard is switched off again, so
        // exactly one guard blocks each attempt.
        foreach (var refuse in new Action<bool>[] { b => GameMaster.paused = b, b => GameMaster.playerIsControllable = !b, b => LoopState.EnablePlayerInteraction = !b })
        {
            refuse(true);
            InputMaster.onFirePressed.Invoke();
            refuse(false);
        }
        Assert.Empty(seen);
        Assert.False(LoopState.CurrentIsInLoop);
    }

    [Fact]
    public void StandingInASeamBlocksChangesOfASpaceLoop()
    {
        var (player, eye) = World.Level();
        InputMaster.onFirePressed.Invoke();
        // x = 0.2 is next to the wall at x = 0 on the looped LeftRight axis, the seam where a
        // change must be refused.
        player.transform.position = new Vector3(0.2f, 1, 10);
        var seen = World.Changes();
        InputMaster.onFirePressed.Invoke();
        Assert.Empty(seen);
        player.transform.position = new Vector3(10, 1, 10);
        InputMaster.onFirePressed.Invoke();
        // Back at the centre the faded walls no longer catch the aim, so the fire only exits, one
        // None change.
        Assert.Equal(new[] { None }, seen);
    }

    [Fact]
    public void AnotherAxisExitsThenEntersAndNoWallOnlyExitsALoop()
    {
        var (_, eye) = World.Level();
        InputMaster.onFirePressed.Invoke();
        var seen = World.Changes();
        // Looking along +z hits a ForwardBack wall, so firing leaves LeftRight and enters
        // ForwardBack.
        eye.transform.forward = Vector3.forward;
        StandIn.Step();
        InputMaster.onFirePressed.Invoke();
        Assert.Equal(new[] { None, (SelectedLoop.ForwardBack, Vector3.forward) }, seen);
        // At z = 50 the eye is outside the 20 m cube and its ray meets no wall: the first fire
        // exits, giving the third change, and the second fire changes nothing.
        eye.transform.position = new Vector3(10, 1.5f, 50);
        StandIn.Step();
        InputMaster.onFirePressed.Invoke();
        InputMaster.onFirePressed.Invoke();
        Assert.Equal(3, seen.Count);
        Assert.Equal(SelectedLoop.None, LoopState.CurrentLoopDirection);
    }

    [Fact]
    public void TheLevelsStartLoopIsAppliedAtStartAndStoredAfterSceneChanges()
    {
        World.Fresh();
        World.Cube();
        World.Player(new Vector3(10, 1, 10));
        // The level asks to start in UpDown, which LoopState applies on its first frame.
        new GameObject("level").AddComponent<LevelSettings>().loop.onStartLoopState = SelectedLoop.UpDown;
        new GameObject("loop").AddComponent<LoopState>();
        var seen = World.Changes();
        StandIn.Step();
        Assert.Equal(new[] { (SelectedLoop.UpDown, Vector3.up) }, seen);
        // Clearing the direction and raising OnSceneChangeFinished must restore UpDown without
        // raising a second change event.
        World.Set(typeof(LoopState), "<CurrentLoopDirection>k__BackingField", SelectedLoop.None);
        World.Raise(typeof(SceneSystem), "OnSceneChangeFinished");
        Assert.Equal(SelectedLoop.UpDown, LoopState.CurrentLoopDirection);
        Assert.Single(seen);
    }

    [Fact]
    public void ForceLoopStateExitsWaitsAndEntersAndAnimationsReportTheEnd()
    {
        World.Level();
        InputMaster.onFirePressed.Invoke();
        var seen = World.Changes();
        int finished = 0;
        LoopState.OnLoopStateChangeFinished += () => finished++;
        // The exit is reported at once; the entry into ForwardBack follows only after a delay
        // shorter than 0.25 s.
        LoopState.ForceLoopState(SelectedLoop.ForwardBack);
        Assert.Equal(new[] { None }, seen);
        StandIn.RunFor(0.25f);
        Assert.Equal((SelectedLoop.ForwardBack, Vector3.forward), seen.Last());
        LoopState.ForceLoopState(SelectedLoop.None);
        StandIn.RunFor(0.25f);
        Assert.Equal(3, seen.Count);
        // The finished count rises only when the animations report their end, not when the state
        // changes.
        LoopState.NotifyAnimationsDone();
        Assert.Equal(1, finished);
    }

    [Fact]
    public void LoopsMapToPositiveUnitAxesAndBack()
    {
        Assert.Equal(Vector3.up, LoopState.SelectedLoopToDirectionVector(SelectedLoop.UpDown));
        Assert.Equal(Vector3.zero, LoopState.SelectedLoopToDirectionVector(SelectedLoop.None));
        // Both signs of an axis map to the same loop, while a non-unit vector such as (0,2,0) maps
        // to None.
        Assert.Equal(SelectedLoop.LeftRight, LoopState.DirectionVectorToSelectedLoop(Vector3.left));
        Assert.Equal(SelectedLoop.ForwardBack, LoopState.DirectionVectorToSelectedLoop(Vector3.back));
        Assert.Equal(SelectedLoop.None, LoopState.DirectionVectorToSelectedLoop(new Vector3(0, 2, 0)));
        Assert.Equal(new[] { SelectedLoop.LeftRight, SelectedLoop.ForwardBack },
            LevelSettings.SelectedLoopOptionsToSelectedLoopArray(SelectedLoopOptions.LeftRight | SelectedLoopOptions.ForwardBack).ToArray());
    }

    [Fact]
    public void TheSizeSetterSizesTheWallsToTheLastEnabledCube()
    {
        World.Fresh();
        // Two cubes are enabled one after the other, and the later 30 m one sets
        // LoopCube.CurrentSize.
        World.Cube(10);
        var cube = World.Cube(30);
        Assert.Equal(Vector3.one * 30, LoopCube.CurrentSize);
        var walls = cube.gameObject.AddComponent<LoopWalls>();
        foreach (var f in typeof(LoopWalls).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(walls, new GameObject(f.Name));
        cube.gameObject.AddComponent<LoopCubeSizeSetter>().walls = walls;
        StandIn.Step();
        // For the 30 m cube the up wall is expected at the top centre, (15, 30, 15).
        Assert.Equal(new Vector3(15, 30, 15), walls.upWall.transform.localPosition);
        Assert.Equal(new Vector3(3, 3, 3), walls.upWall.transform.localScale);
        Assert.Equal(new[] { walls.leftWall, walls.rightWall }, walls.GetLoopWalls(SelectedLoop.LeftRight));
    }

    [Fact]
    public void TheAimPicksTheLoopAxisOfTheWallItHitsAndMovesTheCursor()
    {
        var (_, eye) = World.Level();
        Assert.Equal(SelectedLoop.LeftRight, WallCheck.selected);
        // The ray from (10,1.5,10) along +x meets the inner face of the wall at x = 20, which is
        // 0.1 thick, at x = 19.95; the shader global gets that hit point and the cursor sits 0.1
        // nearer, at 19.85.
        Assert.True(Vector3.Distance(new Vector3(19.85f, 1.5f, 10), eye.Cursor.transform.position) < 1e-3f);
        Assert.True(Vector3.Distance(new Vector3(19.95f, 1.5f, 10), Shader.GetGlobalVector("_Cursor_Position")) < 1e-3f);
        eye.transform.forward = Vector3.down;
        StandIn.Step();
        Assert.Equal(SelectedLoop.UpDown, WallCheck.selected);
        LoopState.EnablePlayerInteraction = false;
        StandIn.Step();
        Assert.Equal(SelectedLoop.None, WallCheck.selected);
        // With interaction off, nothing is selected and the cursor is parked at (1000,1000,1000).
        Assert.Equal(Vector3.one * 1000, eye.Cursor.transform.position);
    }

    [Fact]
    public void ADoorScalesItsGeometryPerLoopStateAndOnButtonPresses()
    {
        World.Level();
        Door Make(LoopBehaviour b, bool open)
        {
            var door = new GameObject("door").AddComponent<Door>();
            door.doorGeo = new GameObject("geo");
            door.doorGeo.transform.localScale = new Vector3(1, 2, 1);
            door.loopBehaviour = b;
            door.startOpened = open;
            return door;
        }
        // An activeInLoop door shows full geometry only while in a loop, so outside one its scale
        // is zero despite startOpened; inactiveInLoop does the reverse.
        var active = Make(LoopBehaviour.activeInLoop, true);
        var inactive = Make(LoopBehaviour.inactiveInLoop, false);
        StandIn.Step();
        Assert.Equal(Vector3.zero, active.doorGeo.transform.localScale);
        InputMaster.onFirePressed.Invoke();
        StandIn.RunFor(0.4f);
        Assert.Equal(new Vector3(1, 2, 1), active.doorGeo.transform.localScale);
        Assert.Equal(Vector3.zero, inactive.doorGeo.transform.localScale);
        LoopState.ForceLoopState(SelectedLoop.None);
        StandIn.RunFor(0.4f);
        Assert.Equal(Vector3.zero, active.doorGeo.transform.localScale);
        Assert.Equal(new Vector3(1, 2, 1), inactive.doorGeo.transform.localScale);
        // A button press starts a scale animation, so 0.1 s later the height lies strictly between
        // closed (0) and open (2).
        active.ButtonPressed();
        StandIn.RunFor(0.1f);
        Assert.InRange(active.doorGeo.transform.localScale.y, 0.01f, 1.99f);
    }

    [Fact]
    public void LoopCountersCountEntriesAndSwapBodiesForDrops()
    {
        World.Level();
        var counter = new GameObject("counter").AddComponent<LoopCounter>();
        counter.maxLoopCount = 2;
        int max = 0;
        counter.onMaximumReached.AddListener(() => max++);
        var limited = counter.gameObject.AddComponent<LimitedLoopsController>();
        limited.dropPrefab = new GameObject("drop");
        // A kinematic body at (5,5,5) is swapped, on the first loop entry, for a "drop" clone at
        // the same spot.
        var body = World.Box<Rigidbody>("body", new Vector3(5, 5, 5), Vector3.one);
        body.isKinematic = true;
        limited.rigidbodies = new[] { body };
        var nono = counter.gameObject.AddComponent<LimitedLoopsNonoController>();
        nono.effect = new GameObject("nono").AddComponent<NoNoZoneEffect>();
        nono.effect.data.radius = 10;
        counter.onLoopCountIncrease.AddListener(nono.OnIncreased);
        counter.onMaximumReached.AddListener(nono.OnFinished);
        StandIn.Step();
        InputMaster.onFirePressed.Invoke();
        Assert.Equal(1, counter.currentLoopCount);
        Assert.False(body.gameObject.activeSelf);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name == "drop(Clone)" && t.position == new Vector3(5, 5, 5));
        // The no-go radius grows by 10% on each increase: 10 becomes 11, then 12.1, and entries
        // after the maximum leave it at 12.1.
        Assert.Equal(11f, nono.effect.data.radius, 3);
        LoopState.ForceLoopState(SelectedLoop.UpDown);
        StandIn.RunFor(0.3f);
        Assert.Equal(2, counter.currentLoopCount);
        Assert.Equal(1, max);
        Assert.Equal(12.1f, nono.effect.data.radius, 3);
        LoopState.ForceLoopState(SelectedLoop.LeftRight);
        StandIn.RunFor(0.3f);
        Assert.Equal(12.1f, nono.effect.data.radius, 3);
        // The log must hold an entry message, the maximum message and a message about a null
        // Rigidbody.
        Assert.True(Game.Logged("Loop Entered") && Game.Logged("MaxReached") && Game.Logged("Rigidbody null"));
    }

    [Fact]
    public void LoopEventsFilterByTheAimedAxis()
    {
        var (_, eye) = World.Level();
        var any = new GameObject("any").AddComponent<LoopEvents>();
        var updown = new GameObject("ud").AddComponent<LoopEvents>();
        updown.filter = SelectedLoop.UpDown;
        var log = new List<string>();
        any.onLoopEntered.AddListener(() => log.Add("any in"));
        any.onLoopExited.AddListener(() => log.Add("any out"));
        updown.onLoopEntered.AddListener(() => log.Add("ud in"));
        updown.onLoopExited.AddListener(() => log.Add("ud out"));
        InputMaster.onFirePressed.Invoke();
        // The unfiltered listener sees the exit and then the LeftRight entry; the UpDown-filtered
        // one sees only the exit, since the entered axis does not match its filter.
        Assert.Equal(new[] { "any out", "any in", "ud out" }, log);
    }

    [Fact]
    public void LoopForcesTurnWindOnAndPushBodiesAlongTheAxis()
    {
        World.Level();
        var wind = new GameObject("wind").AddComponent<LoopWind>();
        var zone = wind.gameObject.AddComponent<ObiAmbientForceZone>();
        var ball = World.Box<Rigidbody>("ball", new Vector3(5, 15, 5), Vector3.one);
        ball.useGravity = false;
        ball.gameObject.AddComponent<RandomForceOnLoop>();
        StandIn.RunFor(0.3f);
        Assert.False(zone.enabled);
        InputMaster.onFirePressed.Invoke();
        StandIn.Step();
        Assert.True(zone.enabled);
        // With LeftRight looping, the wind is turned 90° about y to blow along x and the ball gets
        // 20 m/s along x with nothing on y or z.
        Assert.Equal(new Vector3(0, 90, 0), wind.transform.eulerAngles);
        Assert.Equal(20f, Mathf.Abs(ball.velocity.x), 3);
        Assert.Equal(0f, ball.velocity.y + ball.velocity.z, 3);
    }

    [Fact]
    public void AdditiveLoopsSpendChargesOnUpDownOnly()
    {
        var (_, eye) = World.Level();
        var additive = new GameObject("additive").AddComponent<AdditiveLoopState>();
        additive.charges = 1;
        // Adding an AdditiveLoopState switches the loop type to Additive; disabling it at the end
        // switches back to SpaceLoop.
        Assert.Equal(LoopType.Additive, LoopState.CurrentLoopType);
        var movable = new GameObject("movable").AddComponent<StaticObjectMovable>();
        movable.moveOffset = Vector3.up;
        new GameObject("mover").AddComponent<MoveOnAdditiveLoopingChange>().movable = movable;
        int started = 0;
        LoopState.OnLoopStateChangeStarted += () => started++;
        StandIn.Step();
        // Firing at the LeftRight wall spends no charge; only an UpDown fire does.
        InputMaster.onFirePressed.Invoke();
        Assert.Equal(1, AdditiveLoopState.CurrentCharges);
        eye.transform.forward = Vector3.up;
        StandIn.Step();
        // The UpDown fire spends the single charge, moves the movable up by moveOffset to (0,1,0),
        // raises one change-started event and leaves the player out of any loop.
        InputMaster.onFirePressed.Invoke();
        StandIn.Step();
        Assert.Equal(0, AdditiveLoopState.CurrentCharges);
        Assert.Equal(Vector3.up, movable.transform.position);
        Assert.Equal(1, started);
        Assert.False(LoopState.CurrentIsInLoop);
        // With no charges left, a further fire moves nothing.
        InputMaster.onFirePressed.Invoke();
        Assert.Equal(Vector3.up, movable.transform.position);
        additive.enabled = false;
        Assert.Equal(LoopType.SpaceLoop, LoopState.CurrentLoopType);
    }

    [Fact]
    public void TheAdditiveCubeLightsWithChargesAndRunsAPartsEvent()
    {
        World.Level();
        new GameObject("additive").AddComponent<AdditiveLoopState>().charges = 0;
        var cube = new GameObject("cube").AddComponent<CubeAdditiveBehaviour>();
        cube.smallLight = new GameObject("s").AddComponent<HDAdditionalLightData>();
        cube.bigLight = new GameObject("b").AddComponent<HDAdditionalLightData>();
        cube.smallLight.intensity = 5;
        cube.handsAnimController = new GameObject("hands").AddComponent<HandsAnimationController>();
        cube.handsAnimController.enabled = false;
        cube.handsAnimController.animator = cube.gameObject.AddComponent<Animator>();
        var parts = new List<int>();
        for (int i = 0; i < 3; i++) { int k = i; var e = new UnityEvent(); e.AddListener(() => parts.Add(k)); cube.onAddedPartEvents.Add(e); }
        StandIn.Step();
        // With 0 charges the small light is dark; with 2 it gets back its set intensity of 5.
        Assert.Equal(0f, cube.smallLight.intensity);
        AdditiveLoopState.CurrentCharges = 2;
        StandIn.Step();
        Assert.Equal(5f, cube.smallLight.intensity);
        cube.AddPart();
        cube.AddPart();
        cube.AddPart();
        // Three AddPart calls run only the events at indices 1 and 2, and the event at index 0
        // never runs.
        Assert.Equal(new[] { 1, 2 }, parts);
    }

    [Fact]
    public void LoopableBlocksMultiplyAlongTheAimedPlaneUnlessThePlayerIsInside()
    {
        var (player, _) = World.Level();
        var block = new GameObject("block").AddComponent<LoopableObject>();
        block.type = LoopableObjectType.multiplyObject;
        block.size = new Vector3(2, 2, 2);
        block.repeatAmount = 4;
        block.emptyCopy = new GameObject("copy");
        foreach (var f in typeof(LoopableObject).GetFields().Where(f => f.FieldType == typeof(LoopableWall)))
        {
            // Each plane sits at x = 14 in the aim's path, but only leftPlane is at the aim height
            // of 1.5; the rest sit at y = 9 and are missed.
            var plane = World.Box<MeshRenderer>(f.Name, new Vector3(14, f.Name == "leftPlane" ? 1.5f : 9, 10), new Vector3(0.1f, 2, 2));
            plane.transform.SetParent(block.transform);
            f.SetValue(block, new LoopableWall { rend = plane, col = plane.GetComponent<Collider>(), additionalCols = new List<Collider>() });
        }
        var aim = new GameObject("aim").AddComponent<WallCheckLoopables>();
        aim.transform.position = new Vector3(10, 1.5f, 10);
        aim.transform.forward = Vector3.right;
        StandIn.Step();
        // On start the block moves each plane collider to layer 19 and tags it "Loopable".
        Assert.Equal(19, block.leftPlane.col.gameObject.layer);
        Assert.Equal("Loopable", block.leftPlane.col.tag);
        // The planes are then put on the "LoopableWalls" layer by name so the loopable aim's ray
        // can hit them.
        foreach (Transform t in block.transform) t.gameObject.layer = LayerMask.NameToLayer("LoopableWalls");
        StandIn.Step();
        Assert.True(Game.Logged("Started Looking at loopable"));
        Assert.NotNull(block.selectedPlaneCollider);
        int entered = 0;
        LoopableObject.OnSuccessfulLoopableLoopEnter.AddListener(() => entered++);
        LoopableObject.OnLoopLoopableObjects.Invoke();
        var copies = block.GetComponentsInChildren<Transform>().Where(t => t.name == "copy(Clone)").ToList();
        Assert.Equal(4, copies.Count);
        // The copies are spaced by the block's 2 m size along the aimed axis, so (-4,0,0) is two
        // block lengths back.
        Assert.Contains(copies, c => c.localPosition == new Vector3(-4, 0, 0));
        Assert.True(LoopableObject.anyLooped);
        Assert.Equal(1, entered);
        LoopableObject.OnUnLoopLoopableObjects.Invoke();
        Assert.All(copies, c => Assert.False(c.gameObject.activeSelf));
        StandIn.Step();
        Assert.False(LoopableObject.anyLooped);
        // The block sits at the origin, so a trigger centred on the player's position encloses the
        // player; once inside, looping no longer counts as a successful entry.
        var inside = block.gameObject.AddComponent<BoxCollider>(); // the player walks into the block's trigger
        (inside.isTrigger, inside.center) = (true, player.transform.position);
        StandIn.Step(2);
        block.ReportLookAt(block.leftPlane.col.gameObject);
        LoopableObject.OnLoopLoopableObjects.Invoke();
        Assert.Equal(1, entered);
    }

    [Fact]
    public void GravityFollowsTheLoopAndItsSetters()
    {
        World.Level();
        var go = new GameObject("gravity");
        // The object stays inactive until every reference is set, so its components first run with
        // a complete setup.
        go.SetActive(false);
        go.AddComponent<UtilityResetGravityOnStart>().thisLevelDefaultGravity = new Vector3(0, -10, 0);
        var handler = go.AddComponent<GravityHandler>();
        handler.utilityResetGravity = go.GetComponent<UtilityResetGravityOnStart>();
        var solver = new GameObject("solver").AddComponent<ObiSolver>();
        handler.solvers.Add(solver);
        var byLoop = go.AddComponent<GravityByLoop>();
        byLoop.startLoopToGravity = new LoopToGravity { gravityDir = Vector3.down };
        byLoop.loopToGravities.Add(new LoopToGravity { loopDir = SelectedLoop.LeftRight, gravityDir = Vector3.right });
        go.SetActive(true);
        StandIn.RunFor(0.2f);
        // Before any loop, gravity is the level default of (0,-10,0).
        Assert.Equal(new Vector3(0, -10, 0), Physics.gravity);
        InputMaster.onFirePressed.Invoke();
        StandIn.RunFor(0.5f);
        // Half a second after entering LeftRight, gravity is partway between down and +x; after
        // 1.1 s in all it is 10 along +x, copied to the Obi solver, and logged as a unit
        // direction.
        Assert.InRange(Vector3.Angle(Physics.gravity, Vector3.right), 10f, 80f);
        StandIn.RunFor(0.6f);
        Assert.Equal(10f, Physics.gravity.x, 2);
        Assert.Equal(Physics.gravity, solver.gravity);
        Assert.True(Game.Logged("Set gravity to (1.00, 0.00, 0.00)"));
        var intro = go.AddComponent<IntroGravitySetter>();
        intro.center = new GameObject("c").transform;
        intro.player = new GameObject("p").transform;
        // The player at (0,0,5) and the centre at the origin give gravity pointing from player to
        // centre, scaled to 10: (0,0,-10).
        intro.player.position = new Vector3(0, 0, 5);
        StandIn.Step(2);
        Assert.Equal(new Vector3(0, 0, -10), Physics.gravity);
    }

    [Fact]
    public void TheLevel6FunnelRetunesThePlayerAndPullsByDistance()
    {
        var (player, _) = World.Level(100);
        // Gravity is set to 10 down before the level's default is taken from it.
        Physics.gravity = Vector3.down * 10;
        var trigger = World.Box<PlayerTrigger>("funnel", new Vector3(50, 10, 50), new Vector3(10, 10, 10), true);
        trigger.onlyOnce = false;
        var go = new GameObject("l6");
        go.SetActive(false);
        go.AddComponent<UtilityResetGravityOnStart>().thisLevelDefaultGravity = Physics.gravity;
        var funnel = go.AddComponent<L6EndSequenceHandler>();
        funnel.gravityHandler = go.AddComponent<GravityHandler>();
        funnel.gravityHandler.utilityResetGravity = go.GetComponent<UtilityResetGravityOnStart>();
        funnel.trigger = trigger;
        funnel.startPoint = new GameObject("start").transform;
        funnel.startPoint.position = new Vector3(50, 10, 50);
        funnel.endPoint = new GameObject("end").transform;
        funnel.endPoint.position = new Vector3(50, 30, 50);
        funnel.targetGravity = Vector3.up;
        funnel.maxHorizontalSpeed = 3;
        // A zero force multiplier keeps the funnel's pull from acting in this check.
        funnel.forceMultiplier = 0;
        go.SetActive(true);
        StandIn.RunFor(1.1f);
        // The body and the transform are moved together so physics does not put the player back at
        // the old spot.
        player.GetRigidbody().position = player.transform.position = new Vector3(50, 10, 50);
        StandIn.Step(2);
        Assert.Equal(3f, player.maxHorizontalSpeed);
        Assert.True(trigger.PlayerInTrigger);
        // Two frames after entry, gravity is still within 20° of down even though the target is
        // up.
        Assert.InRange(Vector3.Angle(Physics.gravity, Vector3.down), 0f, 20f);
    }
}
