using System.Reflection;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using Xunit;
using static Game;

// The audio scripts that wait on the player, loop state and game master.
public partial class AudioTests
{
    /// <summary>
    /// Must run first in every test, because the listeners, pause flag, controller, inputs and loop
    /// direction used here are static and would otherwise carry over from the previous test.
    /// </summary>
    static void Fresh()
    {
        Game.Fresh();
        Game.ClearEvents(typeof(LoopState));
        // The loop direction is written through reflection so each test starts from
        // SelectedLoop.None before any loop change is forced.
        typeof(LoopState).GetProperty("CurrentLoopDirection").SetValue(null, SelectedLoop.None);
        Game.ClearEvents(typeof(PlayerAudio));
        GameMaster.OnPause = new UnityEvent();
        GameMaster.OnUnpause = new UnityEvent();
        GameMaster.paused = false;
        GameMaster.currentController = null;
        MainMenu.OnStartPlaying = new UnityEvent();
        InputMaster.onFirePressed = new UnityEvent();
        // Zeroed inputs keep the player standing still until a test pushes the vertical axis
        // itself.
        World.Input("horizontal", 0f); World.Input("vertical", 0f); World.Input("jump", false);
        GameMaster.playerIsControllable = true;
        Physics.gravity = new Vector3(0, -9.81f, 0);
    }

    // A loop state with no player around: its Start (which finds the player) is left out.
    static void Loop(SelectedLoop d)
    {
        // Only one LoopState is ever made, so later calls in the same test reuse it and just force
        // a new direction.
        if (Object.FindObjectOfType<LoopState>() == null) new GameObject("loop").AddComponent<LoopState>().enabled = false;
        LoopState.ForceLoopState(d);
    }

    static PlayerController Player(Vector3 at, PhysicMaterial ground = null)
    {
        // The floor is 100 by 1 by 100, centred at (50, -0.5, 50), so its top face is y=0 over x
        // and z from 0 to 100, inside one loop cube; the optional physic material is what footstep
        // lookups find underfoot.
        var floor = new GameObject("ground").AddComponent<BoxCollider>();
        floor.size = new Vector3(100, 1, 100);
        floor.transform.position = new Vector3(50, -0.5f, 50);
        floor.sharedMaterial = ground;
        var p = World.Player(at);
        // The listener hangs off the player's orientation with no local offset, so its world
        // position follows the player's look pivot.
        p.listener = new GameObject("listener").AddComponent<StudioListener>();
        p.listener.transform.SetParent(p.orientation, false);
        // A loop size of 100 on each axis makes the copy of a point at x=95 sit at x=-5 for the
        // loop-aware scripts below.
        new GameObject("cube").AddComponent<LoopCube>().loopSize = new Vector3(100, 100, 100);
        return p;
    }

    /// <summary>The player's sound rig: PlayerAudio on a child, its footsteps, an emitter in every emitter slot.</summary>
    static PlayerAudio Audio(PlayerController player)
    {
        var rig = new GameObject("audio");
        rig.transform.SetParent(player.transform, false);
        var pa = rig.AddComponent<PlayerAudio>();
        pa.states = player.GetComponent<PlayerStates>();
        pa.footsteps = rig.AddComponent<PlayerAudioFootsteps>();
        pa.footsteps.controller = player;
        // Every public StudioEventEmitter field of PlayerAudio is found by reflection and filled
        // with its own emitter, named after the field, so no slot is left null.
        foreach (var f in typeof(PlayerAudio).GetFields())
            if (f.FieldType == typeof(StudioEventEmitter)) f.SetValue(pa, Emitter(f.Name));
        pa.headSfxEmitterConstraint = rig.AddComponent<ParentConstraint>();
        // The parent constraint is given the rig itself as its one source, so the head emitter has
        // something to follow.
        pa.headSfxEmitterConstraint.AddSource(new ConstraintSource { sourceTransform = rig.transform });
        pa.loopTransitionOpenEvent = EventReference.Find("event:/head/open");
        return pa;
    }

    /// <summary>
    /// Pause state is read straight from the emitter's event instance rather than from the
    /// component.
    /// </summary>
    static bool Paused(StudioEventEmitter e) { e.EventInstance.getPaused(out bool p); return p; }

    /// <summary>
    /// Reads the pause flag of the channel group behind a bus path, which is where AudioControl
    /// pauses the sound effects.
    /// </summary>
    static bool BusPaused(string path)
    {
        RuntimeManager.GetBus(path).getChannelGroup(out var g);
        g.getPaused(out bool p);
        return p;
    }

    [Fact]
    public void AudioControlMixesLoopAndMenuAndPausesTheSfxBusesWithTheGame()
    {
        Fresh();
        var a = new GameObject("audio").AddComponent<AudioControl>();
        a.loopedSnapshot = Emitter("snapshot:/Looped");
        a.unLoopedSnapshot = Emitter("snapshot:/Unlooped");
        a.menuSnapshot = Emitter("snapshot:/Menu");
        a.menuMusic = Emitter("event:/menu");
        a.playMenuMusic = true;
        // One step lets Start run, which should begin the unlooped snapshot and, with
        // playMenuMusic set, the menu music.
        StandIn.Step();
        Assert.True(a.unLoopedSnapshot.IsPlaying() && a.menuMusic.IsPlaying());

        // Forcing a loop swaps the looped snapshot in for the unlooped one at once.
        Loop(SelectedLoop.UpDown);
        Assert.True(a.loopedSnapshot.IsPlaying() && !a.unLoopedSnapshot.IsPlaying());
        // LoopTransition must still be mid-fade after 0.3 s and back at 0 by 0.8 s, which bounds
        // the fade length between those times.
        StandIn.RunFor(0.3f);
        Assert.InRange(Global("LoopTransition"), 0.01f, 1f);
        StandIn.RunFor(0.5f);
        Assert.Equal(0f, Global("LoopTransition"));

        // Pausing starts the menu snapshot at once, while the SFX bus and its head voice send are
        // checked only after 0.1 s has run.
        GameMaster.SetPauseState(true);
        Assert.True(a.menuSnapshot.IsPlaying());
        StandIn.RunFor(0.1f);
        Assert.True(BusPaused("bus:/Ambience+SFX") && BusPaused("bus:/Ambience+SFX/HeadVoiceSend"));
        GameMaster.SetPauseState(false);
        StandIn.RunFor(0.1f);
        Assert.False(a.menuSnapshot.IsPlaying() || BusPaused("bus:/Ambience+SFX"));

        // Starting play from the main menu must stop the menu music.
        MainMenu.OnStartPlaying.Invoke();
        Assert.False(a.menuMusic.IsPlaying());
    }

    [Fact]
    public void MasterVolumeIsClampedIntoTheGlobalParameter()
    {
        Fresh();
        // 0.4 is inside range and passes through unchanged; 1.5 is above it and is read back as 1.
        AudioControl.SetMasterVolume(0.4f);
        Assert.Equal(0.4f, Global("MasterVolume"));
        AudioControl.SetMasterVolume(1.5f);
        Assert.Equal(1f, AudioControl.GetMasterVolume());
    }

    [Fact]
    public void PausingTheGamePausesAPlayingEmitter()
    {
        Fresh();
        var e = Emitter("event:/machine");
        e.gameObject.AddComponent<PauseEmitterOnGamePause>();
        // The step lets the pause component run Start before the emitter plays and the game is
        // paused.
        StandIn.Step();
        e.Play();
        GameMaster.SetPauseState(true);
        Assert.True(Paused(e));
        GameMaster.SetPauseState(false);
        Assert.False(Paused(e));
    }

    static MusicTrack Track(string path)
    {
        var m = new GameObject(path).AddComponent<MusicTrack>();
        m.eventName = EventReference.Find(path);
        return m;
    }

    /// <summary>
    /// The music instance is a non-public field of MusicTrack, read by name through reflection.
    /// </summary>
    static EventInstance Music(MusicTrack m) => Get<EventInstance>(m, "musicInstance");

    [Fact]
    public void PlayerDroppingTheCassetteStartsTheLevelMusicAndItRaisesWhenTheTrackEnds()
    {
        Fresh();
        var music = new GameObject("music").AddComponent<LevelMusic>();
        var track = Track("event:/music/track1");
        music.tracks.Add(track);
        var c = new GameObject("cassette");
        c.AddComponent<BoxCollider>().isTrigger = true;
        var anim = c.AddComponent<Animator>();
        var cp = c.AddComponent<CasettePlayer>();
        cp.levelMusic = music;
        cp.cylinder1 = cp.cylinder2 = cp.spinner1 = cp.spinner2 = new GameObject("spinner");
        cp.emitterColission = Emitter("event:/hit");
        cp.emitterDrop = Emitter("event:/drop");
        cp.emitterClick = Emitter("event:/click");
        cp.emitterCassetteLoop = Emitter("event:/tape");
        // Counts onDropped invocations, so a second trigger entry would show up as 2.
        int dropped = 0;
        cp.onDropped.AddListener(() => dropped++);
        // The player starts 5 units away, so the first step runs Start without touching the
        // cassette's trigger; moving it to the origin then causes the entry.
        var player = new GameObject("player") { tag = "Player" };
        player.transform.position = new Vector3(0, 0, 5);
        player.AddComponent<SphereCollider>();
        player.AddComponent<Rigidbody>().isKinematic = true;
        StandIn.Step();
        player.transform.position = Vector3.zero;
        // After 0.1 s the drop animation and collision sound must have started, while the level
        // music must not exist yet.
        StandIn.RunFor(0.1f);
        Assert.True(anim.GetBool("Drop") && cp.emitterColission.IsPlaying());
        Assert.Equal(1, dropped);
        Assert.False(Music(track).isValid());
        // By 1.8 s in total the tape loop plays and the track is playing, started with the tape
        // effect flag set to 1.
        StandIn.RunFor(1.7f);
        Assert.True(cp.emitterCassetteLoop.IsPlaying());
        Music(track).getPlaybackState(out var state);
        Assert.Equal(PLAYBACK_STATE.PLAYING, state);
        Assert.Equal(1f, Global("StartTrackWithTapeEffect"));

        // Stopping the track with fade-out and running 3.1 s must stop the tape loop, clear
        // dropped and log that the track finished.
        Music(track).stop(STOP_MODE.ALLOWFADEOUT);
        StandIn.RunFor(3.1f);
        Assert.False(cp.emitterCassetteLoop.IsPlaying() || cp.dropped);
        Assert.True(Game.Logged("LEVELMUSIC: Track finished"));
    }

    [Fact]
    public void MusicTrackVoiceFollowsMarkersDucksForTheHeadAndReportsItsEnd()
    {
        Fresh();
        var m = Track("event:/music/track1");
        // A probability of 100 makes the voice branch certain, so the marker test does not depend
        // on chance.
        m.voiceProbability = 100;
        bool finished = false;
        m.onTrackFinished.AddListener(() => finished = true);
        // PlayTrack(false) must leave StartTrackWithTapeEffect at 0, unlike the cassette path,
        // which sets it to 1.
        m.PlayTrack(false);
        Assert.Equal(0f, Global("StartTrackWithTapeEffect"));
        Music(m).FireMarker("voiceStart");
        StandIn.Step();
        Assert.Equal(1f, Global("VoiceVolume"));
        // After ducking, a later voiceStart marker must not lift VoiceVolume back to 1.
        m.DuckVoice();
        Assert.Equal(0f, Global("VoiceVolume"));
        Music(m).FireMarker("voiceStart");
        StandIn.Step();
        Assert.Equal(0f, Global("VoiceVolume"));
        // The progress field is pushed into the event's Progress parameter on the next step.
        m.progress = 2;
        StandIn.Step();
        Music(m).getParameterByName("Progress", out float progress);
        Assert.Equal(2f, progress);
        Assert.False(finished);
        // onTrackFinished fires only once the stopped instance is noticed on a step, not during
        // the stop call.
        Music(m).stop(STOP_MODE.ALLOWFADEOUT);
        StandIn.Step();
        Assert.True(finished);
    }

    [Fact]
    public void LoopChangesSetLoopParametersTheLevelCrossfadeAndTheTubeSnapshot()
    {
        Fresh();
        var e = Emitter("event:/amb");
        var p = e.gameObject.AddComponent<LoopStateParameter>();
        p.parameterName = "Looped";
        p.loopedValue = 1;
        var level = new GameObject("level").AddComponent<LevelAudio>();
        level.setter = e.gameObject.AddComponent<FMOD_EmitterParameterSetter>();
        level.inTubeSnapshotEmitter = Emitter("snapshot:/InTube");
        // Start must run before the loop change so the parameter scripts are listening when
        // ForceLoopState fires.
        StandIn.Step();
        e.Play();
        Loop(SelectedLoop.LeftRight);
        Assert.Equal(1f, Param(e, "Looped"));
        // Crossfade moves toward 1 over time rather than jumping, so after 1 s it only has to be
        // above 0.9.
        StandIn.RunFor(1f);
        Assert.InRange(Param(e, "Crossfade"), 0.9f, 1f);
        Loop(SelectedLoop.None);
        Assert.Equal(0f, Param(e, "Looped"));

        // Entering and leaving a tube starts and stops the in-tube snapshot.
        level.ReportTubeEnter();
        Assert.True(level.inTubeSnapshotEmitter.IsPlaying());
        level.ReportTubeLeft();
        Assert.False(level.inTubeSnapshotEmitter.IsPlaying());
    }

    [Fact]
    public void LoopEmitterPutsItsReceiverAtTheLoopCopyNearestTheListener()
    {
        Fresh();
        // The listener sits near x=5 and the pump at x=95; with a 100-unit loop, its copy at
        // 95-100=-5 is 10 units away versus 90 for the original.
        var player = Player(new Vector3(5, 1, 50));
        var e = Emitter("event:/pump");
        e.transform.position = new Vector3(95, 1, 50);
        var loop = e.gameObject.AddComponent<LoopEmitter>();
        loop.createReceivers = true;
        loop.receiverPrefab = new GameObject("receiver", typeof(StudioEventEmitter));
        loop.receiverPrefab.GetComponent<StudioEventEmitter>().EventReference = EventReference.Find("event:/pump");
        loop.channel = 3;
        loop.playOnStart = true;
        // Two steps are needed: one for Start to create and play the receiver, one for the
        // receiver to be placed.
        StandIn.Step(2);
        // Index 0 is the emitter on the pump itself, so index 1 is the created receiver.
        var receiver = e.GetComponentsInChildren<StudioEventEmitter>()[1];
        Assert.True(e.IsPlaying() && receiver.IsPlaying());
        Assert.Equal(new Vector3(-5, 1, 50), receiver.transform.position);
        Assert.Equal(3f, Param(receiver, "Channel"));
        // LoopDistance is the listener's distance to the receiver's copy position, compared to
        // three decimal places.
        Assert.Equal((player.listener.transform.position - new Vector3(-5, 1, 50)).magnitude, Param(e, "LoopDistance"), 3);
    }

    [Fact]
    public void AudioVolumeEmitterSitsAtTheVolumesPointNearestThePlayerAcrossTheLoop()
    {
        Fresh();
        var player = Player(new Vector3(5, 1, 50));
        var v = new GameObject("volume");
        v.transform.position = new Vector3(95, 0, 50);
        // The box spans x 93 to 97 and z 40 to 60 around (95, 0, 50); its copy one loop back spans
        // x -7 to -3.
        var box = v.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = new Vector3(4, 4, 20);
        var a = v.AddComponent<AudioVolume>();
        a.col = box;
        a.emitter = new GameObject("emitter");
        StandIn.Step(3);
        // The nearest point of that copy to a player at x=5 is x=-3, z stays 50 inside the box,
        // and y is taken from the player.
        Assert.Equal(new Vector3(-3, player.transform.position.y, 50), a.emitter.transform.position);
    }

    [Fact]
    public void FootstepsPlayTheGroundMaterialsEmitterWithAlternatingPan()
    {
        Fresh();
        var mud = new PhysicMaterial("mud");
        var player = Player(new Vector3(50, 1, 50), mud);
        var f = player.gameObject.AddComponent<PlayerAudioFootsteps>();
        f.controller = player;
        f.table.Add(new PhysMatToEmitter { physMat = new PhysicMaterial("grass"), emitter = Emitter("event:/grass") });
        f.table.Add(new PhysMatToEmitter { physMat = mud, emitter = Emitter("event:/mud") });
        var pans = new System.Collections.Generic.List<float>();
        // Half a second lets the player settle on the floor, so no landing step is recorded before
        // the listener is added.
        StandIn.RunFor(0.5f);
        // Samples FootstepPan at each step event, so consecutive entries show the left and right
        // alternation.
        player.OnStep.AddListener(() => pans.Add(Global("FootstepPan")));
        World.Input("vertical", 1f);
        StandIn.RunFor(1.5f);
        World.Input("vertical", 0f);
        Assert.True(pans.Count >= 2);
        // The second step's pan must be the exact negation of the first, e.g. -0.5 then 0.5.
        Assert.Equal(-pans[0], pans[1]);
        // The floor is mud, so only the mud entry's emitter should play; the grass entry stays
        // silent.
        Assert.True(f.table[1].emitter.IsPlaying());
        Assert.False(f.table[0].emitter.IsPlaying());
    }

    [Fact]
    public void PlayerAudioAnswersLandingSuitPauseAndLoopsWithAHeadLineThatDucksTheMusic()
    {
        Fresh();
        var mud = new PhysicMaterial("mud");
        // The player starts 10 units above the floor and falls during the first 1.5 s, before mud
        // has a table entry.
        var player = Player(new Vector3(50, 10, 50), mud);
        var pa = Audio(player);
        pa.footsteps.smallDropEmitter = Emitter("event:/drop");
        pa.footsteps.bigDropEmitter = Emitter("event:/bigdrop");
        var track = Track("event:/music");
        track.voiceProbability = 100;
        // One step so Start runs on the rig, the footsteps and the track before anything is
        // checked.
        StandIn.Step();

        StandIn.RunFor(1.5f);
        Assert.False(pa.footsteps.smallDropEmitter.IsPlaying());
        // Once mud is in the table with type 7, a second fall from the same height must pick the
        // small drop and pass 7 as FootstepType.
        pa.footsteps.table.Add(new PhysMatToEmitter { physMat = mud, typeId = 7 });
        GameplayTests.Move(player, new Vector3(50, 10, 50));
        StandIn.RunFor(1.5f);
        Assert.True(pa.footsteps.smallDropEmitter.IsPlaying() && !pa.footsteps.bigDropEmitter.IsPlaying());
        Assert.Equal(7f, Param(pa.footsteps.smallDropEmitter, "FootstepType"));

        // Inflating starts the suit emitter, which also follows the game pause, and deflating
        // stops it.
        pa.states.ReportInflate();
        Assert.True(pa.inflateEmitter.IsPlaying());
        GameMaster.SetPauseState(true);
        Assert.True(Paused(pa.inflateEmitter));
        GameMaster.SetPauseState(false);
        Assert.False(Paused(pa.inflateEmitter));
        pa.states.ReportDeflate();
        Assert.False(pa.inflateEmitter.IsPlaying());

        track.PlayTrack(false);
        Music(track).FireMarker("voiceStart");
        StandIn.Step();
        Assert.Equal(1f, Global("VoiceVolume"));
        Object.FindObjectOfType<LoopCube>().enabled = false; // its walls are not built here
        // A loop change while the voice plays must start a head line and duck VoiceVolume to 0.
        Loop(SelectedLoop.ForwardBack);
        StandIn.Step();
        Assert.True(PlayerAudio.IsPlayingHeadEvent);
        Assert.Equal(0f, Global("VoiceVolume"));

        RuntimeManager.GetBus("bus:/Ambience+SFX/HeadVoiceSend").getChannelGroup(out var head);
        head.getDSP(0, out var meter);
        // Two channels at RMS 0.5 each give a combined level of sqrt(0.5²+0.5²)=0.707, which is
        // 20·log10(0.707) ≈ -3.01 dB.
        meter.SetMeteringInfo(new FMOD.DSP_METERING_INFO { numchannels = 2, rmslevel = new[] { 0.5f, 0.5f } });
        StandIn.Step();
        Assert.Equal(20 * Mathf.Log10(0.5f * Mathf.Sqrt(2)), pa.HeadRMS, 3);
    }

    [Fact]
    public void CubeVoiceMetersItsEventAndPausesWithTheGame()
    {
        Fresh();
        var e = Emitter("event:/cube");
        var v = e.gameObject.AddComponent<CubeVoice>();
        StandIn.Step();
        e.Play();
        e.EventInstance.getChannelGroup(out var g);
        g.getDSP(0, out var dsp);
        // The first DSP on the event's channel group is the meter the cube voice reads on the next
        // step.
        dsp.SetMeteringInfo(new FMOD.DSP_METERING_INFO { numchannels = 2, rmslevel = new[] { 0.25f, 0.5f } });
        StandIn.Step();
        // The expected value is the sum of the channel levels, 0.25+0.5=0.75.
        Assert.Equal(0.75f, v.cubeVoiceRMS);
        GameMaster.SetPauseState(true);
        Assert.True(Paused(e));
        GameMaster.SetPauseState(false);
        Assert.False(Paused(e));
    }

    [Fact]
    public void ReactorHeartbeatPitchFollowsItsSpeedAndEachMarkerDimsTheLightsAndWeighsTheVolume()
    {
        Fresh();
        Player(new Vector3(50, 1, 50));
        var r = new GameObject("reactor").AddComponent<ReactorManager>();
        var light = new GameObject("spot").AddComponent<Light>();
        light.gameObject.AddComponent<HDAdditionalLightData>().intensity = 10;
        r.reactorSpotLights = new[] { light };
        // Dimming runs from 1 at the start of a beat to 0 at its end, and volume weight from 0 to
        // 1 over the same range.
        r.heartBeatDim = AnimationCurve.Linear(0, 1, 1, 0);
        r.volume = r.gameObject.AddComponent<Volume>();
        r.volumeWeight = AnimationCurve.Linear(0, 0, 1, 1);
        var e = Emitter("event:/heart");
        // The heartbeat emitter and callback listener are non-public fields, set by name through
        // reflection.
        Set(r, "heartBeatEmitter", e.gameObject.AddComponent<LoopEmitter>());
        Set(r, "callbackListener", e.gameObject.AddComponent<EventEmitterCallbackListener>());
        // A speed of 3 must reach the event as HeartBeatPitch 3 after one step.
        r.currentHeartBeatSpeed = 3;
        StandIn.Step();
        Assert.True(e.IsPlaying());
        Assert.Equal(3f, Param(e, "HeartBeatPitch"));
        // A beat marker starts the dim; after 0.5 s the light, at 10 at full, should be about
        // halfway, between 4 and 6.
        e.EventInstance.FireMarker("beat");
        StandIn.RunFor(0.5f);
        var lit = light.GetComponent<HDAdditionalLightData>().intensity;
        Assert.InRange(lit, 4f, 6f);
        // The weight is checked against the dim level, e.g. intensity 5 gives 1-5/10=0.5, to one
        // decimal place.
        Assert.Equal(1 - lit / 10, r.volume.weight, 1);
    }

    [Fact]
    public void LevelMusicPansTowardTheNearestSpeakerCopyByProximity()
    {
        Fresh();
        new GameObject("cube").AddComponent<LoopCube>().loopSize = new Vector3(100, 100, 100);
        var music = new GameObject("music").AddComponent<LevelMusic>();
        var listener = new GameObject("listener").AddComponent<StudioListener>();
        // The listener stays at the origin; playerListener is non-public and set by reflection.
        Set(music, "playerListener", listener);
        var speaker = new GameObject("speaker").AddComponent<AudioMusicSpeaker>();
        // The speaker at x=95 has a copy at -5 in a 100-unit loop, 5 units from the listener
        // instead of 95.
        speaker.transform.position = new Vector3(95, 0, 0);
        music.speakers.Add(speaker);
        // Two steps so Start runs before the closest speaker copy and the pan are worked out.
        StandIn.Step(2);
        Assert.Equal(new Vector3(-5, 0, 0), music.CurrentClosestSpeakerPosition);
        Assert.Equal(0.5f, Global("MusicSpeakerProximity"));
        Assert.Equal(45f, Global("MusicPan"), 3);
    }
}
