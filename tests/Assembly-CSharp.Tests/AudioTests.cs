/*
 * Tests the game's FMOD-driven audio components. Most tests reset with Game.Fresh, build the
 * objects a scene would hold, and attach emitters made by Game.Emitter. They then advance frames
 * with StandIn.Step or StandIn.RunFor and check playback state, or parameter values read back
 * through Game.Param. Private fields such as musicInstance are read with Game.Get. The static
 * import of Game makes these helpers available without a prefix. The assembly-wide attribute in
 * Game.cs disables test parallelization, so the statics these components share are restored
 * between tests rather than raced over.
 */
using System;
using System.Reflection;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;
using Xunit;
using static Game;

public partial class AudioTests
{
    /// <summary>
    /// The listener reacts to markers only. A beat callback for bar 2 leaves the captured string
    /// null, and the marker's name "Beat" then reaches onCallbackReached.
    /// </summary>
    [Fact]
    public void CallbackListenerRaisesItsEventOnEachMarker()
    {
        Game.Fresh();
        var e = Emitter("event:/reactor");
        var l = e.gameObject.AddComponent<EventEmitterCallbackListener>();
        string got = null;
        l.onCallbackReached.AddListener(s => got = s);
        e.Play();
        l.StartListening();
        e.EventInstance.FireBeat(2);
        Assert.Null(got);
        e.EventInstance.FireMarker("Beat");
        Assert.Equal("Beat", got);
    }

    /// <summary>
    /// The trigger plays its event only once. After the first entry starts the gust and the gust is
    /// stopped, leaving to z = 5 and re-entering at the origin does not start it again.
    /// </summary>
    [Fact]
    public void EnteringAnAudioTriggerPlaysItsEventOnce()
    {
        Game.Fresh();
        var t = new GameObject("trigger");
        t.AddComponent<BoxCollider>();
        var pt = t.AddComponent<PlayerTrigger>();
        var at = t.AddComponent<AudioTrigger>();
        var e = Emitter("event:/gust");
        at.emitterConditions.Add(new AudioTrigger.EmitterConditions { emitter = e, startOnTriggerEnter = true });
        // The player starts 5 units along z, outside the trigger box. It carries the Player tag, a
        // collider and a kinematic body, because Unity reports trigger contacts only when one of
        // the two colliders has a rigidbody.
        var player = new GameObject("player") { tag = "Player" };
        player.transform.position = new Vector3(0, 0, 5);
        player.AddComponent<SphereCollider>();
        player.AddComponent<Rigidbody>().isKinematic = true;
        StandIn.Step();
        Assert.False(e.IsPlaying());
        player.transform.position = Vector3.zero;
        StandIn.RunFor(0.1f);
        Assert.True(e.IsPlaying());
        e.Stop();
        player.transform.position = new Vector3(0, 0, 5);
        StandIn.RunFor(0.1f);
        player.transform.position = Vector3.zero;
        StandIn.RunFor(0.1f);
        Assert.False(e.IsPlaying());
    }

    /// <summary>
    /// The handler starts its own music after a wait of about four seconds. At 3.9 s the private
    /// musicInstance is still invalid, and by 4.1 s it is playing.
    /// </summary>
    [Fact]
    public void BeatOverlayStartsItsMusicAfterFourSecondsAndKeepsTheBar()
    {
        Game.Fresh();
        var h = new GameObject("beats").AddComponent<MarkerCallbackHandler>();
        StandIn.RunFor(3.9f);
        Assert.False(Get<EventInstance>(h, "musicInstance").isValid());
        StandIn.RunFor(0.2f);
        var music = Get<EventInstance>(h, "musicInstance");
        music.getPlaybackState(out var state);
        Assert.Equal(PLAYBACK_STATE.PLAYING, state);
        // The beat and marker callbacks set the bar and marker the overlay shows. One more frame
        // lets the GUI pass write the line into GUI.drawn.
        music.FireBeat(7);
        music.FireMarker("Verse");
        StandIn.Step();
        Assert.Contains("Current Bar = 7, Last Marker = Verse", GUI.drawn);
    }

    /// <summary>
    /// The setter gets one frame before the emitter plays. A 0.5 s fade from 0.2 to 1 is expected
    /// partway, between 0.3 and 0.9, at its midpoint 0.25 s in. At 0.75 s it is expected within
    /// 0.05 of 1.
    /// </summary>
    [Fact]
    public void EmitterParameterSetterFadesTheEmittersParameter()
    {
        Game.Fresh();
        var e = Emitter("event:/amb");
        var setter = e.gameObject.AddComponent<FMOD_EmitterParameterSetter>();
        StandIn.Step();
        e.Play();
        setter.SetParameterValueInstant("Crossfade", 0.2f);
        Assert.Equal(0.2f, Param(e, "Crossfade"));
        setter.FadeParameterValue("Crossfade", 1f, 0.5f);
        StandIn.RunFor(0.25f);
        Assert.InRange(Param(e, "Crossfade"), 0.3f, 0.9f);
        StandIn.RunFor(0.5f);
        Assert.InRange(Param(e, "Crossfade"), 0.95f, 1f);
    }

    /// <summary>
    /// The linear curve goes from 0 at time 0 to 3 at time 1. At 0.5 s the global Wind value lies
    /// between 1 and 2, about 1.5. At 1.5 s it holds the curve's end value of exactly 3 rather than
    /// growing further.
    /// </summary>
    [Fact]
    public void CurveParameterSetterDrivesTheGlobalParameterToTheCurvesEnd()
    {
        Game.Fresh();
        var c = new GameObject("curve").AddComponent<CurveParameterSetter>();
        c.isGlobal = true;
        c.playOnStart = true;
        c.parameterName = "Wind";
        c.parameterCurve = AnimationCurve.Linear(0, 0, 1, 3);
        StandIn.RunFor(0.5f);
        RuntimeManager.StudioSystem.getParameterByName("Wind", out float mid);
        StandIn.RunFor(1f);
        RuntimeManager.StudioSystem.getParameterByName("Wind", out float end);
        Assert.InRange(mid, 1f, 2f);
        Assert.Equal(3f, end);
    }

    [Fact]
    public void EmitterStartAtRandomPositionPlaysItsEmitter()
    {
        Game.Fresh();
        var e = Emitter("event:/hum");
        e.gameObject.AddComponent<EmitterStartAtRandomPosition>();
        StandIn.Step();
        Assert.True(e.IsPlaying());
    }

    /// <summary>
    /// Two still frames come first. The bag then moves down one unit per frame for five frames,
    /// which plays the rope sound and drives ropeExtendSpeed below -2. Three still frames later the
    /// rope sound has stopped and the click-clack emitter is playing.
    /// </summary>
    [Fact]
    public void BagRopeSoundsWhileTheBagMovesThenClicks()
    {
        Game.Fresh();
        var bag = new GameObject("bag").AddComponent<BagFollowerAudio>();
        bag.extendRopeEmitter = Emitter("event:/rope");
        bag.clickClackEmitter = Emitter("event:/click");
        StandIn.Step(2);
        for (int f = 0; f < 5; f++) { bag.transform.position += Vector3.down; StandIn.Step(); }
        Assert.True(bag.extendRopeEmitter.IsPlaying());
        Assert.True(Param(bag.extendRopeEmitter, "ropeExtendSpeed") < -2f);
        StandIn.Step(3);
        Assert.False(bag.extendRopeEmitter.IsPlaying());
        Assert.True(bag.clickClackEmitter.IsPlaying());
    }

    /// <summary>
    /// ReportStart plays the screech. ReportFall stops the screech and plays the drop. PlayHold and
    /// StopHold start and stop the button's hold sound.
    /// </summary>
    [Fact]
    public void ElevatorAndButtonSoundsFollowTheirReports()
    {
        Game.Fresh();
        var el = new GameObject("elevator").AddComponent<ElevatorAudio>();
        el.elevatorScreechEmitter = Emitter("event:/screech");
        el.elevatorDropEmitter = Emitter("event:/drop");
        el.ReportStart();
        Assert.True(el.elevatorScreechEmitter.IsPlaying());
        el.ReportFall();
        Assert.False(el.elevatorScreechEmitter.IsPlaying());
        Assert.True(el.elevatorDropEmitter.IsPlaying());

        var b = new GameObject("button").AddComponent<ButtonAudio>();
        b.holdEmitter = Emitter("event:/hold");
        b.PlayHold();
        Assert.True(b.holdEmitter.IsPlaying());
        b.StopHold();
        Assert.False(b.holdEmitter.IsPlaying());
    }

    /// <summary>
    /// With a one-second cooldown the dog is silent at 0.5 s and has barked by 1.5 s.
    /// </summary>
    [Fact]
    public void StillDogBarksAfterItsCooldownOnly()
    {
        Game.Fresh();
        var dog = new GameObject("dog").AddComponent<L6DoggoAudioController>();
        dog.barkEmitter = Emitter("event:/bark");
        dog.barkCooldown = 1f;
        StandIn.RunFor(0.5f);
        Assert.False(dog.barkEmitter.IsPlaying());
        StandIn.RunFor(1f);
        Assert.True(dog.barkEmitter.IsPlaying());
    }

    [Fact]
    public void ABounceSoundsByTheSpeedItLeavesWithAndGoesWhenItsSoundStops()
    {
        // World.Booted gives a player standing over a 100-unit floor. Both pause events are
        // replaced with new empty UnityEvents so the bounce prefab has something to subscribe to.
        var player = World.Booted(new Vector3(50, 1, 50), () => World.Box<BoxCollider>("floor", new Vector3(50, -0.5f, 50), new Vector3(100, 1, 100)));
        (GameMaster.OnPause, GameMaster.OnUnpause) = (new UnityEngine.Events.UnityEvent(), new UnityEngine.Events.UnityEvent());
        var prefabs = new GameObject("prefabs"); // inactive: its children instantiate as active copies
        prefabs.SetActive(false);
        var bounce = new GameObject("bounce").AddComponent<PlayerAudioBounceOff>();
        bounce.transform.SetParent(prefabs.transform);
        bounce.emitter = Emitter("event:/bounce", bounce.gameObject);
        // Bounce speeds from 0 to 40 map linearly to a volume of 0 to 1.
        bounce.velocityToVolume = AnimationCurve.Linear(0, 0, 40, 1);
        Audio(player).bounceOffPrefab = bounce.gameObject;
        // A Bouncy refill followed by a drop from 21 m makes the player bounce off the floor and
        // spawn a copy of the bounce prefab.
        BubbleSuit.Refill(RefillerType.Bouncy);
        GameplayTests.Move(player, new Vector3(50, 21, 50));
        StandIn.RunFor(2.2f);
        // FindObjectOfType skips inactive objects, so it returns the spawned copy rather than the
        // prefab under the inactive parent.
        var b = UnityEngine.Object.FindObjectOfType<PlayerAudioBounceOff>();
        // A leaving speed of about 0.8 × 19.8 ≈ 15.8 maps through the curve to 15.8 / 40 ≈ 0.396.
        Assert.InRange(Param(b.emitter, "BounceOffVolume"), 0.38f, 0.41f); // arrives at about 19.8, leaves at 0.8 of that
        // The copy survives while its sound plays and is gone two frames after the emitter stops.
        // The b == null check uses Unity's overloaded equality for destroyed objects.
        StandIn.Step(2);
        Assert.True(b != null);
        b.emitter.Stop();
        StandIn.Step(2);
        Assert.True(b == null);
    }

    /// <summary>
    /// After three frames the hotfix object is still active. On the fourth it deactivates itself
    /// and activates the crash emitter's object, which started inactive.
    /// </summary>
    [Fact]
    public void HotfixSwapsToTheCrashSoundAfterItsFrames()
    {
        Game.Fresh();
        var h = new GameObject("hotfix").AddComponent<Demo_HotfixShortcut>();
        h.frameCount = 3;
        h.crashEmitter = Emitter("event:/crash");
        h.crashEmitter.gameObject.SetActive(false);
        StandIn.Step(3);
        Assert.True(h.gameObject.activeSelf);
        StandIn.Step();
        Assert.False(h.gameObject.activeSelf);
        Assert.True(h.crashEmitter.gameObject.activeSelf);
    }
}
