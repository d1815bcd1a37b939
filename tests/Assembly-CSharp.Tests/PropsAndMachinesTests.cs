/*
 * Exercises props and machines in a fresh world: each test builds its objects by hand, advances
 * frames or seconds with StandIn.Step and StandIn.RunFor, and asserts on events, transforms,
 * emitter state and logged messages. Many components are created through Inactive and switched on
 * only after their fields are set, so whatever they do on activation already sees that wiring.
 * Body gives the tagged kinematic trigger player that the pads and guide cube react to. The button
 * and sound tests use the fuller player from GameplayTests instead.
 */
using System.Linq;
using System.Reflection;
using FMODUnity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.Splines;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>Props and machines: cables, guide cube, step-on button, button visuals, map cosmetics, machine and prop sounds.</summary>
public class PropsAndMachinesTests
{
    const BindingFlags I = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>A plain "Player": a tagged kinematic body that only triggers.</summary>
    static GameObject Body(Vector3 at)
    {
        var p = new GameObject("player") { tag = "Player" };
        p.transform.position = at;
        // A 0.5 radius sphere, so the body overlaps a trigger box once its centre is within half a
        // unit of it.
        p.AddComponent<SphereCollider>().radius = 0.5f;
        // Kinematic, so physics leaves the body where the test puts it; setting its position
        // directly is what makes trigger entries and exits happen.
        p.AddComponent<Rigidbody>().isKinematic = true;
        return p;
    }

    // cables
    [Fact]
    public void ACableBuildsATubeAlongItsPathDrawsItWithSeamCopiesAndCombinesIntoOneMesh()
    {
        World.Fresh();
        var cube = new GameObject("cube").AddComponent<LoopCube>();
        cube.loopSize = Vector3.one * 20;
        new GameObject("loop").AddComponent<LoopRenderer>().loopCube = cube;
        var cable = new GameObject("cable").AddComponent<Cable>();
        // At z = 19 in a 20-unit loop the cable reaches past the far face, so a seam copy shifted
        // by -20 is drawn as well.
        cable.transform.position = new Vector3(10, 10, 19);
        cable.material = new Material(Shader.Find("HDRP/Lit"));
        cable.path.Add(new Vector3(0, 0, 2));
        // The first step builds the mesh; draws are then cleared so that the second step records
        // exactly one frame of draw calls.
        StandIn.Step();
        Graphics.drawn.Clear();
        StandIn.Step();
        // Worked: 24 vertices / 8 per ring = 3 rings, so 2 segments; 48 indices / 3 = 16 triangles
        // = 2 segments × 8.
        Assert.Equal(24, cable.Mesh.vertexCount); // 8 a ring, one ring a point
        Assert.Equal(48, cable.Mesh.triangles.Length); // 4 sides × 2 triangles a segment
        // Local bounds are 0.1 across and run along z from 0 to 2, the added point, so they are
        // centred at 1.
        Assert.Equal(new Bounds(new Vector3(0, 0, 1), new Vector3(0.1f, 0.1f, 2)), cable.Mesh.bounds);
        // Two draws of the cable mesh: at the cable's own z of 19, and at 19 - 20 = -1 for the
        // copy across the loop seam.
        Assert.Equal(new[] { -1f, 19f }, Graphics.drawn.Where(d => d.mesh == cable.Mesh).Select(d => d.matrix.GetPosition().z).OrderBy(z => z));

        // pathDirty is set along with the new point so that the next step rebuilds the tube; the
        // fourth ring gives 4 × 8 = 32 vertices.
        cable.path.Add(new Vector3(0, 0, 3));
        cable.pathDirty = true;
        StandIn.Step();
        Assert.Equal(32, cable.Mesh.vertexCount);

        // The optimizer gets its sources while inactive and does its work on activation, which is
        // why the combined mesh is read right after SetActive with no step.
        var optimizer = Inactive<CableOptimizer>("cables", out var go);
        go.transform.position = new Vector3(5, 5, 5);
        optimizer.sources = new[] { cable };
        go.SetActive(true);
        var combined = go.GetComponent<MeshFilter>().sharedMesh;
        Assert.Equal(32, combined.vertexCount);
        // The cable mesh spans local z 0 to 3 and the cable sits at z = 19, so world z runs from
        // 19 to 22 with its centre at 20.5; x and y stay at the cable's 10.
        Assert.Equal(new Vector3(10, 10, 20.5f), combined.bounds.center); // in world space
        // The optimizer's own (5,5,5) offset is cleared to the origin, so the world-space mesh is
        // drawn unshifted.
        Assert.Equal(Vector3.zero, go.transform.position);
        // The source cable ends disabled, and the combined object reuses its material and carries
        // a NotifyLoopRenderer.
        Assert.False(cable.enabled);
        Assert.Same(cable.material, go.GetComponent<MeshRenderer>().sharedMaterial);
        Assert.NotNull(go.GetComponent<NotifyLoopRenderer>());
    }

    // guide cube
    [Fact]
    public void TheGuideCubeStartsTheLevelAfterTwoSecondsAndFiresOnceWhenThePlayerMeetsItAtItsDestination()
    {
        World.Fresh();
        // A two-unit trigger box at z = 10 marks the stop; the guide cube is a bare transform at
        // the origin, ten units short of it.
        var chase = World.Box<CubeChase>("stop", new Vector3(0, 0, 10), Vector3.one * 2, true);
        chase.Cube = new GameObject("guide").transform;
        chase.MoveSpeed = 0.5f;
        int started = 0, met = 0;
        chase.OnLevelStart.AddListener(() => started++);
        chase.OnTrigger.AddListener(() => met++);
        var player = Body(new Vector3(0, 0, 30));
        // After 1.9 s nothing has started; another 0.2 s crosses the two-second mark and fires
        // OnLevelStart once.
        StandIn.RunFor(1.9f);
        Assert.Equal(0, started);
        StandIn.RunFor(0.2f);
        Assert.Equal(1, started);

        // The cube is still at the origin, so the player reaching the stop alone raises nothing;
        // the cube has to be there too.
        player.transform.position = new Vector3(0, 0, 10); // the cube is still 10 away
        StandIn.Step(2);
        Assert.Equal(0, met);
        player.transform.position = new Vector3(0, 0, 30);
        chase.HandlesMovement = true;
        // With HandlesMovement on and the stop as destination, the cube moves MoveSpeed per frame:
        // 10 / 0.5 = 20 frames, so 25 steps leave it exactly on the stop.
        chase.SetDestination(chase.transform);
        StandIn.Step(25); // half a unit a frame
        Assert.Equal(chase.transform.position, chase.Cube.position);
        player.transform.position = new Vector3(0, 0, 10);
        StandIn.Step(2);
        // Now the player and the cube are both at the stop: OnTrigger fires once and the box's
        // collider ends disabled.
        Assert.Equal(1, met);
        Assert.False(chase.GetComponent<Collider>().enabled);
    }

    // step-on button
    [Fact]
    public void AStepOnButtonFiresOnEntryThenWithDelayAndOnlyAgainAfterAReset()
    {
        World.Fresh();
        var trigger = World.Box<PlayerTrigger>("pad", Vector3.zero, Vector3.one * 2, true);
        // onlyOnce is off, so the pad keeps reporting entries; limiting presses to one per reset
        // is left to the button.
        trigger.onlyOnce = false;
        // The button gets its trigger before activation, and OnButtonActivated fires on the first
        // step after it is switched on.
        var button = Inactive<ButtonBehaviour>("button", out var go);
        button.trigger = trigger;
        int active = 0, now = 0, later = 0, reset = 0;
        button.OnButtonActivated.AddListener(() => active++);
        button.OnButtonTriggered.AddListener(() => now++);
        button.OnButtonTriggeredWithDelay.AddListener(() => later++);
        button.OnButtonReset.AddListener(() => reset++);
        go.SetActive(true);
        var player = Body(new Vector3(0, 0, 10));
        StandIn.Step();
        Assert.Equal(1, active);
        // This early reset already raises OnButtonReset once, which is why reset reaches 2 after
        // the second reset below.
        button.ResetButton(); // before any entry: the button still fires once an entry

        // Each step-on stays on the pad for two frames and off it for two, so the trigger sees one
        // entry and one exit.
        void StepOn() { player.transform.position = Vector3.zero; StandIn.Step(2); player.transform.position = new Vector3(0, 0, 10); StandIn.Step(2); }
        StepOn();
        Assert.Equal((1, 0), (now, later));
        // The delayed event follows the entry after 0.5 s.
        StandIn.RunFor(0.5f);
        Assert.Equal((1, 1), (now, later));
        // A second entry without a reset fires nothing new.
        StepOn();
        Assert.Equal(1, now);
        button.ResetButton();
        StepOn();
        // The second reset re-arms the button: now reaches 2, and reset reaches 2 counting the
        // early reset.
        Assert.Equal((2, 2), (reset, now));
    }

    // button visuals
    [Fact]
    public void PressingAButtonMovesItsKnobCageAndLeverLightsDownAndStartsItsCable()
    {
        // The player stands 1.5 units from the button along z, and the button's raycast mask
        // covers only the Button layer its own object is put on.
        var player = GameplayTests.Player(new Vector3(50, 1, 50));
        // A new event, so the press below reaches only listeners registered during this test.
        InputMaster.onUsePressed = new UnityEngine.Events.UnityEvent();
        var button = World.Box<ButtonObject>("button", new Vector3(50, 1, 51.5f), Vector3.one * 0.3f);
        button.gameObject.layer = LayerMask.NameToLayer("Button");
        button.raycastLayerMask = LayerMask.GetMask("Button");
        // Each part is created inactive under the button with one child, which is what the knob
        // and lever assertions read; all parts are activated together after wiring.
        T Part<T>() where T : Component
        {
            var part = new GameObject(typeof(T).Name);
            part.SetActive(false);
            part.transform.SetParent(button.transform, false);
            new GameObject("child").transform.SetParent(part.transform, false);
            return part.AddComponent<T>();
        }
        GameObject Cage() => new GameObject("cage");
        var knob = Part<ButtonObjectAnim>();
        knob.type = ButtonAnimType.hold;
        var lever = Part<ButtonObjectAnim>();
        lever.type = ButtonAnimType.toggle;
        var hold = Part<ButtonHold>();
        hold.cage = Cage();
        var toggle = Part<ButtonToggle>();
        (toggle.cage, toggle.pos1, toggle.pos2) = (Cage(), Cage(), Cage());
        toggle.pos1.transform.localPosition = Vector3.up;
        var once = Part<ButtonOnce>();
        once.cage = Cage();
        once.light = new GameObject("light").AddComponent<Light>();
        once.light.gameObject.AddComponent<HDAdditionalLightData>().intensity = 10;
        once.buttonSkinnedMesh = once.gameObject.AddComponent<SkinnedMeshRenderer>();
        var shown = new GameObject("shown");
        shown.SetActive(false);
        var enabler = Part<ButtonEnableObject>();
        // The enabler's fields are set by name: boa points it at the knob and Object is the hidden
        // object it is expected to show.
        Set(enabler, "boa", knob);
        Set(enabler, "Object", shown);
        // The coil's follower runs on a two-knot spline, and onStarted counts how often the press
        // starts the cable.
        var coil = new GameObject("coil").AddComponent<CableCoilMaster>();
        coil.follower = coil.gameObject.AddComponent<SplineFollower>();
        coil.follower.container = coil.gameObject.AddComponent<SplineContainer>();
        coil.follower.container.Spline = new Spline(new[] { new BezierKnot(Vector3.zero), new BezierKnot(Vector3.up) });
        int trails = 0;
        coil.follower.onStarted.AddListener(() => trails++);
        button.attachedCoilCable = coil;
        foreach (Transform part in button.transform) part.gameObject.SetActive(true);
        StandIn.Step();

        // Holding use and invoking the press event together make a held press; 0.5 s lets the
        // animations settle.
        World.Input("use", true);
        InputMaster.onUsePressed.Invoke();
        StandIn.RunFor(0.5f);
        Assert.Equal(1, trails);
        // While held: the knob's child is at 0.174, the lever's child is tilted 35° on x, the hold
        // cage is down 0.3, the toggle cage is at pos1 one unit up, and the enabler's object is
        // shown.
        Assert.Equal(new Vector3(0, 0.174f, 0), knob.transform.GetChild(0).localPosition);
        Assert.Equal(35, lever.transform.GetChild(0).localEulerAngles.x, 3);
        Assert.Equal(-0.3f, hold.cage.transform.localPosition.y, 2);
        Assert.Equal(1, toggle.cage.transform.localPosition.y, 2);
        Assert.True(shown.activeSelf);
        World.Input("use", false);
        StandIn.RunFor(0.5f);
        // After release, the knob's child rises to 0.252 and the hold and toggle cages return to
        // 0, while the shown object stays active.
        Assert.Equal(new Vector3(0, 0.252f, 0), knob.transform.GetChild(0).localPosition);
        Assert.Equal(0, hold.cage.transform.localPosition.y, 2);
        Assert.Equal(0, toggle.cage.transform.localPosition.y, 2);
        Assert.True(shown.activeSelf);
        StandIn.RunFor(1.5f); // the one-shot: cage down over 0.7 s, then flap and light up, then dark
        // 2.5 s after the press, the one-shot cage rests at -1, blend shape 1 is at 100 and the
        // light's intensity is somewhere in 0 to 20; 0.5 s later it is at 0.
        Assert.Equal(-1, once.cage.transform.localPosition.y, 3);
        Assert.Equal(100, once.buttonSkinnedMesh.GetBlendShapeWeight(1), 3);
        Assert.InRange(once.light.GetComponent<HDAdditionalLightData>().intensity, 0, 20);
        StandIn.RunFor(0.5f);
        Assert.Equal(0, once.light.GetComponent<HDAdditionalLightData>().intensity, 3);
        Assert.True(Game.Logged("STart trail called on coil"));
    }

    // map cosmetics
    [Fact]
    public void TheMapWigglesAndWhilePausedItsDebugKeysTurnTheCubesAndRings()
    {
        World.Fresh();
        var wiggle = new GameObject("map").AddComponent<MapWiggle>();
        // The rotator drives three cube objects and the time master drives four rings, all
        // starting at identity rotation.
        var rotator = new GameObject("rotator").AddComponent<MapRotator>();
        (rotator.FirstCube, rotator.SecondCube, rotator.ThirdCube) = (new GameObject("1"), new GameObject("2"), new GameObject("3"));
        var time = Inactive<MapTimeMaster>("time", out var go);
        (time.outerRing, time.midRing, time.innerRing, time.finalRing) = (new GameObject("o"), new GameObject("m"), new GameObject("i"), new GameObject("f"));
        go.SetActive(true);
        int ended = 0;
        // onAdvanceTimeEnded is a static event, so the listener is added on the type rather than
        // on the instance.
        MapTimeMaster.onAdvanceTimeEnded.AddListener(() => ended++);
        StandIn.RunFor(1.5f);
        // After 1.5 s the wiggle has turned the map off identity, but only by an angle between
        // 0.01° and 9°.
        Assert.InRange(Quaternion.Angle(Quaternion.identity, wiggle.transform.localRotation), 0.01f, 9);
        // Each call sets both the raw Space key and the jump input, then steps one frame.
        void Keys(bool down) { Input.SetKey(KeyCode.Space, down); World.Input("jump", down); StandIn.Step(); }
        Keys(true);
        // Unpaused, the presses start nothing: rotating stays false and the second cube is
        // untouched.
        Keys(false);
        Assert.False(MapTimeMaster.rotating);
        Assert.Equal(Quaternion.identity, rotator.SecondCube.transform.localRotation);

        GameMaster.paused = true; // the flag alone: a real pause also stops time, and these routines wait for it
        Keys(true);
        Keys(false);
        // Paused, the same presses start the debug map move, which logs itself with a progress of
        // 0.
        Assert.True(MapTimeMaster.rotating);
        Assert.True(Game.Logged("Debug map move") && Game.Logged("MAP progress: 0"));
        // 3.2 s covers the whole turn: the end event fires once and rotating clears.
        StandIn.RunFor(3.2f);
        Assert.Equal(1, ended);
        Assert.False(MapTimeMaster.rotating);
        // The outer ring ends at 45° on z and the mid ring at 315°, that is -45°; the second and
        // third cubes reach their target orientations to within 1°.
        Assert.Equal(45, time.outerRing.transform.localEulerAngles.z, 2);
        Assert.Equal(315, time.midRing.transform.localEulerAngles.z, 2);
        Assert.Equal(0, Quaternion.Angle(Quaternion.Euler(-130, -180, 0), rotator.SecondCube.transform.localRotation), 1);
        Assert.Equal(0, Quaternion.Angle(Quaternion.Euler(30, 135, 70), rotator.ThirdCube.transform.localRotation), 1);
    }

    [Fact]
    public void TheMapKeepsItsSubButtonsForTheirOwnButtonAndRestoresALostSelection()
    {
        World.Fresh();
        // Select and currentSelectedGameObject need an EventSystem in the scene.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        var unit = new GameObject("unit").AddComponent<Button>();
        var sub = new GameObject("sub").AddComponent<Button>();
        var other = new GameObject("other").AddComponent<Button>();
        // Only sub is listed as the unit's sub-button; other is unrelated.
        unit.gameObject.AddComponent<MapButtonSelection>().subButtons.Add(sub.gameObject);
        new GameObject("memory").AddComponent<MapSelectedMemory>();
        StandIn.Step();
        // After one step the sub-button is hidden, because its unit is not selected.
        Assert.False(sub.gameObject.activeSelf);
        unit.Select();
        sub.Select(); // the unit loses the selection to its own sub-button
        // Two steps let the change be picked up; when selection passes from the unit to its own
        // sub-button, sub stays shown.
        StandIn.Step(2);
        Assert.True(sub.gameObject.activeSelf);
        unit.Select();
        other.Select();
        StandIn.Step(2);
        // When selection passes to an unrelated button, sub is hidden again.
        Assert.False(sub.gameObject.activeSelf);
        // Clearing the selection: after one step MapSelectedMemory has put back the last selected
        // object, other.
        EventSystem.current.SetSelectedGameObject(null);
        StandIn.Step();
        Assert.Same(other.gameObject, EventSystem.current.currentSelectedGameObject);
    }

    [Fact]
    public void TheMapCameraTurnsFogToItsOwnStateOnlyWhileItRenders()
    {
        World.Fresh();
        // Fog starts on globally; the map camera is expected to turn it off only for its own
        // render.
        RenderSettings.fog = true;
        var cam = new GameObject("map cam").AddComponent<Camera>();
        var fog = cam.gameObject.AddComponent<MapCameraFog>();
        bool during = true;
        // The probe reads the global fog flag from inside the render, where it is off.
        cam.gameObject.AddComponent<FogProbe>().read = () => during = RenderSettings.fog;
        cam.Render();
        Assert.False(during);
        // After Render returns, the global flag is back on.
        Assert.True(RenderSettings.fog);
    }

    /// <summary>
    /// OnPreRender runs on components of a camera just before that camera renders, so read sees the
    /// fog state during the render.
    /// </summary>
    class FogProbe : MonoBehaviour { public System.Action read; void OnPreRender() => read(); }

    // machine and prop sounds
    [Fact]
    public void MachineSoundsFollowTheirMachinesMovement()
    {
        var player = GameplayTests.Player(new Vector3(50, 1, 50));
        // a lift's engine idles while it waits
        var lift = Inactive<MovingPlatform>("lift", out var go);
        (lift.platform, lift.startPoint, lift.endPoint) = (new GameObject("p"), new GameObject("s"), new GameObject("e"));
        // The end point is 2 units right of the start.
        lift.endPoint.transform.position = Vector3.right * 2;
        (lift.speed, lift.type, lift.loopBehaviour, lift.moveOnStart, lift.waitTime) = (2, MovingPlatform.Type.PingPong, LoopBehaviour.inactiveInLoop, true, 5);
        go.SetActive(true);
        var engine = new GameObject("engine");
        // The engine object gets a FMOD emitter, which is read back below through GetComponent.
        Emitter("event:/engine", engine);
        var audio = engine.AddComponent<Audio_EngineControl>();
        audio.platform = lift;
        StandIn.Step();
        // StartAudio is called after the first step; two more steps let playback and the Idle
        // parameter show.
        audio.StartAudio();
        StandIn.Step(2);
        var emitter = engine.GetComponent<StudioEventEmitter>();
        Assert.True(emitter.IsPlaying());
        // Idle reads 1 just after start and 0 after 1.2 s, by which time the lift is waiting at
        // its end.
        Assert.Equal(1, Param(emitter, "Idle"));
        StandIn.RunFor(1.2f); // at the end it waits
        Assert.Equal(0, Param(emitter, "Idle"));

        // the filling machine's wheels roll while it moves
        var machine = Inactive<FillingMachineController>("machine", out _);
        // The normalized speed of 0.4 reaches the wheel emitters' parameter unchanged.
        machine.currentNormalizedSpeed = 0.4f;
        var fill = Inactive<FillingMachineAudioController>("fill", out var f);
        (fill.controller, fill.playerListener, fill.angleToMusicPan) = (machine, player.transform, AnimationCurve.Constant(-180, 180, 1));
        fill.levelMusic = Inactive<LevelMusic>("music", out _);
        (fill.engineEmitter, fill.startMovingEmitter, fill.stopMovingEmitter, fill.boomMovementEmitter) = (Emitter("event:/fm"), Emitter("event:/start"), Emitter("event:/stop"), Emitter("event:/boom"));
        fill.wheelEmitters.Add(Emitter("event:/wheel"));
        f.SetActive(true);
        StandIn.Step();
        // The start event plays the start cue and the wheels; the stop event plays the stop cue
        // and halts the wheels, which is checked without a step.
        machine.onMovingStart.Invoke();
        StandIn.Step();
        Assert.True(fill.startMovingEmitter.IsPlaying() && fill.wheelEmitters[0].IsPlaying());
        Assert.Equal(0.4f, Param(fill.wheelEmitters[0], "FillingMachineSpeedNormalized"));
        machine.onMovingStop.Invoke();
        Assert.True(fill.stopMovingEmitter.IsPlaying());
        Assert.False(fill.wheelEmitters[0].IsPlaying());

        // the crane's rope whirs while it pays out; rails rumble, then sparks fly a second later
        var crane = Inactive<CraneManager>("crane", out var c);
        // The crane manager stays disabled, so CraneAudio sees deltaRope and movingOnRail exactly
        // as the test writes them.
        crane.enabled = false;
        var craneAudio = c.AddComponent<CraneAudio>();
        craneAudio.enableCraneSounds = true;
        (craneAudio.extendRopeEmitter, craneAudio.extendArmEmitter, craneAudio.rotationEmitter, craneAudio.clickClackEmitter, craneAudio.craneRailMovement, craneAudio.craneRailBraking, craneAudio.craneBarkEmitter)
            = (Emitter("event:/rope"), Emitter("event:/arm"), Emitter("event:/rot"), Emitter("event:/click"), Emitter("event:/rail"), Emitter("event:/brake"), Emitter("event:/bark"));
        // The follower and the six sparks fields are set by name, and each spark system gets an
        // Animator.
        Set(craneAudio, "follower", Inactive<BagFollower>("bag", out _));
        var sparks = Enumerable.Range(1, 6).Select(i => { var s = new GameObject("sparks").AddComponent<ParticleSystem>(); s.gameObject.AddComponent<Animator>(); Set(craneAudio, "sparks" + i, s); return s; }).ToArray();
        c.SetActive(true);
        (crane.deltaRope, crane.movingOnRail) = (5, true);
        StandIn.Step();
        Assert.True(craneAudio.extendRopeEmitter.IsPlaying());
        Assert.Equal(5, Param(craneAudio.extendRopeEmitter, "ropeExtendSpeed"));
        Assert.True(craneAudio.craneRailMovement.IsPlaying());
        Assert.False(sparks[0].isPlaying);
        // Sparks lag the rail movement: none on the first frame, all six playing by 1.1 s.
        StandIn.RunFor(1.1f);
        Assert.All(sparks, s => Assert.True(s.isPlaying));
        (crane.deltaRope, crane.movingOnRail) = (0, false);
        // Stopping both plays the click-clack and braking cues and stops the rope and rail loops.
        StandIn.Step();
        Assert.True(craneAudio.clickClackEmitter.IsPlaying() && craneAudio.craneRailBraking.IsPlaying());
        Assert.False(craneAudio.extendRopeEmitter.IsPlaying() || craneAudio.craneRailMovement.IsPlaying());
        // By 1.8 s after braking, every spark system has stopped.
        StandIn.RunFor(1.8f);
        Assert.All(sparks, s => Assert.False(s.isPlaying));
    }

    [Fact]
    public void PropSoundsAnswerTheDogTheForceVolumeTheLoopAndTheFoam()
    {
        // A full level with its player, which the foam check at the end walks into.
        var (player, _) = World.Level();
        var dog = Inactive<ZepellingDoggoLaserController>("dog", out _);
        var dogAudio = Inactive<ZepellinDogAudio>("dog audio", out var d);
        (dogAudio.randomMurmurEmitter, dogAudio.angerEmitter, dogAudio.deathWatcher) = (Emitter("event:/murmur"), Emitter("event:/anger"), dog);
        d.SetActive(true);
        var volume = new GameObject("force").AddComponent<L6forceVolumeAudioManager>();
        volume.emitter = Emitter("event:/force");
        var buzz = Emitter("event:/buzz").gameObject.AddComponent<AudioCubeBuzz>();
        // Two steps let the murmur start while the dog's timer is 0.
        StandIn.Step(2);
        Assert.True(dogAudio.randomMurmurEmitter.IsPlaying());
        // A timer above zero swaps the murmur for the anger cue; back at 0 the anger stops too.
        dog.timer = 0.5f;
        StandIn.Step();
        Assert.False(dogAudio.randomMurmurEmitter.IsPlaying());
        Assert.True(dogAudio.angerEmitter.IsPlaying());
        dog.timer = 0;
        StandIn.Step();
        Assert.False(dogAudio.angerEmitter.IsPlaying());

        // The force-volume sound follows PlayerForceVolume's static entered and exited events,
        // raised here by name.
        World.Raise(typeof(PlayerForceVolume), "onPlayerForceVolumeEntered");
        Assert.True(volume.emitter.IsPlaying());
        World.Raise(typeof(PlayerForceVolume), "onPlayerForceVolumeExited");
        Assert.False(volume.emitter.IsPlaying());

        var buzzer = buzz.GetComponent<StudioEventEmitter>();
        Assert.True(buzzer.IsPlaying());
        // A fire press sets BuzzIntensity to 1 on the buzz, which is already playing.
        InputMaster.onFirePressed.Invoke();
        StandIn.Step();
        Assert.Equal(1, Param(buzzer, "BuzzIntensity"));

        // The foam box is 4 units ahead of the player, and FoamCovered reads 0 until the player
        // moves into it.
        var foam = World.Box<FoamBehaviour>("foam", player.transform.position + Vector3.forward * 4, new Vector3(2, 4, 2));
        var cam = new GameObject("cam").AddComponent<CameraFoam>();
        cam.anim = cam.gameObject.AddComponent<Animation>();
        cam.anim.clip = new AnimationClip();
        StandIn.Step();
        Assert.Equal(0, Global("FoamCovered"));
        GameplayTests.Move(player, foam.transform.position);
        StandIn.RunFor(1);
        // After one second inside, the global parameter has only partly risen, to between 0.3 and
        // 0.55.
        Assert.InRange(Global("FoamCovered"), 0.3f, 0.55f);
    }
}
