/*
 * Builds small Unity scenes, advances game time with StandIn.Step and StandIn.RunFor, then reads
 * back recorded command buffers, blits, property blocks, animator parameters and transforms.
 * Together these check HDRP passes and sky, post effects, camera rigs and shake, shader
 * properties, ambient motion and the player's hands and head. Each test starts from Game.Fresh or
 * World.Level before building its objects. Components whose fields must be in place before their
 * enable logic runs are made through Inactive and switched on with SetActive only after setup.
 * Private fields are filled through the reflection helper Set.
 */
using System.Linq;
using System.Reflection;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.Splines;
using UnityEngine.UI;
using Xunit;
using static Game;
using Object = UnityEngine.Object;

/// <summary>HDRP passes, sky and post, camera rigs and shake, shader properties, ambient motion, player hands/head.</summary>
public class VisualTests2
{
    /// <summary>
    /// Includes non-public instance members so Set can reach private serialized fields as well as
    /// public ones.
    /// </summary>
    const BindingFlags I = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// Looks the field up on the runtime type rather than T, assigns it and returns the same
    /// component so calls can be nested, as in the slide and bounce setup further down. A
    /// misspelled field name makes GetField return null, so SetValue throws and the test fails at
    /// setup.
    /// </summary>
    static T Set<T>(T c, string field, object v) { c.GetType().GetField(field, I).SetValue(c, v); return c; }

    [Fact]
    public void TheFogWallPassDrawsTheCubesSixFacesAndTheFoamPassRendersItsCamerasDepth()
    {
        Game.Fresh();
        // With a 20×30×40 cube, each face's centre sits at half the size on its two other axes, so
        // the six expected centres are (10,15,0), (10,15,40), (0,15,20), (20,15,20), (10,0,20) and
        // (10,30,20).
        Shader.SetGlobalVector("_RepeatCubeSize", new Vector4(20, 30, 40, 0));
        var fog = new FogWallPass();
        var cmd = new CommandBuffer();
        fog.RunSetup(cmd);
        fog.RunExecute(cmd);
        // Maps the point (0.5,0.5,0) of each drawn quad through its matrix to get the face centre;
        // the rounding on the next line absorbs float error from the transforms.
        var centres = cmd.drawn.Select(d => d.matrix.MultiplyPoint(new Vector3(0.5f, 0.5f, 0))).ToArray();
        Assert.Equal(new Vector3[] { new(10, 15, 0), new(10, 15, 40), new(0, 15, 20), new(20, 15, 20), new(10, 0, 20), new(10, 30, 20) }, centres.Select(c => new Vector3(Mathf.Round(c.x), Mathf.Round(c.y), Mathf.Round(c.z))));
        Assert.All(cmd.drawn, d => Assert.Equal("Repeat/HDRPSky", d.material.shader.name));
        // The fifth recorded argument is the shader pass in DrawMesh's parameter order; the fog
        // wall uses pass 2, while the sky renderer below uses pass 0.
        Assert.All(cmd.commands.Where(c => c.name == "DrawMesh"), c => Assert.Equal(2, c.args[4]));
        // The pass must publish exactly three global vectors, in the order forward, right, up.
        Assert.Equal(new object[] { (Vector4)Vector3.forward, (Vector4)Vector3.right, (Vector4)Vector3.up },
            cmd.commands.Where(c => c.name == "SetGlobalVector").Select(c => c.args[1]));
        // While a portal warp is running, Execute records no commands at all, not even the global
        // vectors.
        Portal.IsInWarpEffect = true;
        var warped = new CommandBuffer();
        fog.RunExecute(warped);
        Assert.Empty(warped.commands);

        var foam = new DrowningFoamMaskPass();
        foam.RunExecute(cmd = new CommandBuffer());
        Assert.Empty(cmd.commands); // no camera or target: nothing
        foam.camera = new GameObject("foamCam").AddComponent<Camera>();
        // Layer 4 is chosen so the test can see that the mask is passed through unchanged into the
        // depth call.
        foam.camera.cullingMask = 1 << 4;
        foam.targetTexture = new RenderTexture(64, 64, 0);
        foam.RunExecute(cmd);
        var depth = cmd.commands.Single();
        Assert.Equal("RenderDepthFromCamera", depth.name);
        // The single call carries the camera, target, a colour clear, the camera's culling mask
        // and the all-opaque queue, in that order.
        Assert.Equal(new object[] { foam.camera, foam.targetTexture, ClearFlag.Color, 1 << 4, CustomPass.RenderQueueType.AllOpaque }, depth.args);
    }

    [Fact]
    public void TheRepeatSkyDrawsOneThousandMetreCubeAndRehashesOnANewWallColour()
    {
        Game.Fresh();
        var settings = ScriptableObject.CreateInstance<RepeatSkySettings>();
        // Takes the hash before the wall colour global changes; the settings hash must follow
        // _RepeatWallColor, so a new colour yields a different hash.
        int hash = settings.GetHashCode();
        Shader.SetGlobalColor("_RepeatWallColor", Color.red);
        Assert.NotEqual(hash, settings.GetHashCode());
        var sky = (SkyRenderer)System.Activator.CreateInstance(settings.GetSkyRendererType());
        Assert.IsType<RepeatSkyRenderer>(sky);
        sky.Build();
        var p = new BuiltinSkyParameters { commandBuffer = new CommandBuffer() };
        // DoUpdate reports no update needed, so only RenderSky records draws.
        Assert.False(sky.DoUpdate(p));
        sky.RenderSky(p, false, false);
        // Rendering twice is what lets the test check that the cube mesh is reused rather than
        // rebuilt per call.
        sky.RenderSky(p, false, false);
        var drawn = p.commandBuffer.drawn;
        Assert.Equal(2, drawn.Count);
        Assert.Same(drawn[0].mesh, drawn[1].mesh); // built once, on first use
        // Extents of 500 on every axis mean a cube 1000 metres across, drawn with an identity
        // matrix so it stays centred on the origin.
        Assert.Equal(Vector3.one * 500, drawn[0].mesh.bounds.extents);
        Assert.Equal(Matrix4x4.identity, drawn[0].matrix);
        Assert.Equal("Repeat/HDRPSky", drawn[0].material.shader.name);
        Assert.Equal(0, p.commandBuffer.commands.First(c => c.name == "DrawMesh").args[4]);
    }

    [Fact]
    public void TheScreenshotEffectHidesItsStartAndTheDeadPPv2PartsStillComputeTheirValues()
    {
        Game.Fresh();
        var shot = ScriptableObject.CreateInstance<ScreenshotEffect>();
        shot.Setup();
        // Setup pushes the effect's start time to -9999, far enough in the past that the effect is
        // not showing at scene start.
        Assert.Equal(-9999, Shader.GetGlobalFloat("_ScreenshotEffectStart"));
        Assert.Equal(CustomPostProcessInjectionPoint.AfterPostProcess, shot.injectionPoint);
        Assert.True(shot.IsActive());
        // IsActive follows the enabled parameter alone in this check.
        shot.enabled.value = false;
        Assert.False(shot.IsActive());

        var invert = new InvertRenderer();
        var settings = ScriptableObject.CreateInstance<Invert>();
        settings.intensity.value = 0.7f;
        invert.SetSettings(settings);
        var ctx = new PostProcessRenderContext();
        // The Invert renderer records a single blit; its third argument is the material and its
        // fifth the property block.
        invert.Render(ctx);
        var blit = ctx.command.commands.Single();
        Assert.Equal("Hidden/PostProcess/Invert", ((Material)blit.args[2]).shader.name);
        // The intensity set on the settings object must reach the property block as _Intensity
        // unchanged.
        Assert.Equal(0.7f, ((MaterialPropertyBlock)blit.args[4]).GetFloat("_Intensity"));

        var handler = new GameObject("pp").AddComponent<PostprocessHandler>();
        var volume = handler.GetComponent<PostProcessVolume>();
        // Weight starts at 0 and is stepped once before the effect is triggered, so the ramp
        // starts from rest.
        volume.weight = 0;
        StandIn.Step();
        handler.UpdateEffect(true);
        float peak = 0;
        // Samples the volume weight every step for one second of game time and keeps the maximum,
        // which must reach at least 0.9 before falling back to exactly 0.
        for (float t0 = Time.time; Time.time - t0 < 1; StandIn.Step()) peak = Mathf.Max(peak, volume.weight);
        Assert.InRange(peak, 0.9f, 1); // up over the first half, down over the second
        Assert.Equal(0, volume.weight);
    }

    [Fact]
    public void DepthPeelingRendersOpaquesThenOneCameraPassPerLayerAndCompositesBackToFront()
    {
        Game.Fresh();
        // Created inactive so layerCount and compositionShader are set before the component's
        // enable logic runs.
        var peel = Inactive<DepthPeelingTransparency>("cam", out var go);
        var cam = go.GetComponent<Camera>();
        cam.tag = "MainCamera";
        peel.layerCount = 3;
        peel.compositionShader = Shader.Find("OIT/Composite");
        go.SetActive(true);
        // After enabling, the main camera sees only the Transparent_OnTop layer; the hidden OIT
        // child camera handles the rest.
        Assert.Equal(1 << LayerMask.NameToLayer("Transparent_OnTop"), cam.cullingMask);
        var oit = go.GetComponentsInChildren<Camera>().Single(c => c != cam);
        Graphics.blits.Clear();
        cam.Render();
        // With layerCount 3 the child camera renders once for opaques and once per layer: 1 + 3 =
        // 4.
        Assert.Equal(4, oit.renderCount); // opaques, first layer, two peels
        // The child camera is restricted to TransparentFX during the peels.
        Assert.Equal(1 << LayerMask.NameToLayer("TransparentFX"), oit.cullingMask);
        // The last layer index set globally is 2, the third of three layers counted from 0.
        Assert.Equal(2, Shader.GetGlobalInt("_DepthPeelingLayer"));
        // One copy of the opaque image plus one composite blend per layer gives 1 + 3 = 4 blits,
        // all but the first using OIT/Composite.
        Assert.Equal(4, Graphics.blits.Count); // opaque copy, then one blend per layer
        Assert.All(Graphics.blits.Skip(1), b => Assert.Equal("OIT/Composite", b.mat.shader.name));
        // The peeling keyword must be switched off again once the frame is done.
        Assert.False(Shader.IsKeywordEnabled("DEPTH_PEELING_TRANSPARENCY"));
        Assert.Empty(cam.GetCommandBuffers(CameraEvent.BeforeForwardOpaque)); // added before, removed after
    }

    [Fact]
    public void ATriggeredShakeAndAShockCurveDriveTheImpulseWeightThatMovesTheCamera()
    {
        var (player, _) = World.Level();
        var shake = Inactive<CameraShake>("shakeCam", out var cam);
        cam.transform.localPosition = new Vector3(0, 1, 0);
        // The shake reads the player's state object through its private states field.
        Set(shake, "states", player.states);
        cam.SetActive(true);
        // A 2-unit trigger box 6 units ahead of the player; nothing fires until the player is
        // moved into it.
        var helper = World.Box<CameraShakeHelper>("shaker", player.transform.position + new Vector3(0, 0, 6), Vector3.one * 2, true);
        (helper.bindOnTriggerEnter, helper.time, helper.intensity) = (true, 1, 0.8f);
        var shock = new GameObject("shock").AddComponent<ShockHandler>();
        // A shock profile with multiplier 0.5; at half its time the curve gives 0.5, so the weight
        // should be near 0.25.
        shock.props = new() { new ShockProperties { timeAndIntensity = Line(1, 1, 0), multiplier = 0.5f } };
        StandIn.Step();
        // Before the player enters the trigger the impulse weight is still 0.
        Assert.Equal(0, shake.impulseCamShakeWeight);
        player.transform.position += new Vector3(0, 0, 6);
        StandIn.Step(3);
        // After entering, the weight must rise toward the helper's intensity of 0.8 but stay
        // between 0.6 and 0.8.
        Assert.InRange(shake.impulseCamShakeWeight, 0.6f, 0.8f);
        StandIn.RunFor(0.3f);
        Assert.NotEqual(new Vector3(0, 1, 0), cam.transform.localPosition);
        StandIn.RunFor(1);
        // 1.3 seconds after the trigger, beyond the helper's time of 1, the impulse has fully died
        // out.
        Assert.Equal(0, shake.impulseCamShakeWeight);
        // Starts shock 0, the only entry in props, so the weight now comes from the curve times
        // the multiplier.
        ShockHandler.StartShock(0);
        StandIn.RunFor(0.5f);
        Assert.InRange(shake.impulseCamShakeWeight, 0.23f, 0.27f); // curve(0.5) × 0.5
    }

    [Fact]
    public void TheCameraSpringLeansIntoAccelerationAndTheAnimationControllerSetsItsParameters()
    {
        Game.Fresh();
        var body = new GameObject("body").AddComponent<Rigidbody>();
        body.useGravity = false;
        var spring = new GameObject("spring").AddComponent<PlayerCameraSpring>();
        // Parented to the rigidbody so the spring can read the body's velocity.
        spring.transform.SetParent(body.transform, false);
        spring.yAnimOffset = 0.5f;
        StandIn.Step();
        body.velocity = new Vector3(0, 0, 10); // forward: within 40° of the camera's facing
        StandIn.Step(5);
        var at = spring.transform.localPosition;
        // The spring's vertical rest height is yAnimOffset, unaffected by forward acceleration.
        Assert.Equal(0.5f, at.y);
        // Forward acceleration pushes the spring a little forward, but by no more than 0.04 (0.2
        // squared).
        Assert.InRange(at.z, 0.0001f, 0.2f * 0.2f);

        // Assigned before the controller's first step so the controller subscribes to this
        // instance; invoking it below must clear JumpCharge.
        InputMaster.onJumpReleased = new UnityEvent();
        var anim = new GameObject("camAnim").AddComponent<CameraAnimationController>().GetComponent<Animator>();
        StandIn.Step();
        var ctrl = anim.GetComponent<CameraAnimationController>();
        ctrl.OnCharge();
        Assert.True(anim.GetBool("JumpCharge"));
        InputMaster.onJumpReleased.Invoke();
        Assert.False(anim.GetBool("JumpCharge"));
        ctrl.OnSmallDrop();
        Assert.True(anim.GetBool("SmallDrop"));
        ctrl.ReportVrEnter();
        // The inVr flag is delayed: still false after 0.5 s, set by 1.1 s.
        StandIn.RunFor(0.5f);
        Assert.False(anim.GetBool("inVr"));
        StandIn.RunFor(0.6f);
        Assert.True(anim.GetBool("inVr"));
    }

    [Fact]
    public void ThePitchMovesTheRailAndSetsTheConstraintWeightAndLookRollsTheCameraWithinItsLimit()
    {
        Game.Fresh();
        var rig = Inactive<CameraRail>("rig", out var go);
        go.transform.localPosition = new Vector3(0, 0, 3);
        // The 0 key is overwritten with the start z of 3 on enable, so the slope (5-3)/90 = 2/90
        // matches these tangents and the curve stays linear.
        rig.xRotToLocalZCoordinate = new AnimationCurve(new Keyframe(0, 0, 2 / 90f, 2 / 90f), new Keyframe(90, 5, 2 / 90f, 2 / 90f));
        rig.xRotToLocalYCoordinate = Line(90, 1, 2);
        go.AddComponent<ConstraintWeightController>().xRotToWeight = Line(90, 0, 1);
        go.SetActive(true);
        // A 45° pitch is halfway along all three curves.
        go.transform.localRotation = Quaternion.Euler(45, 0, 0);
        StandIn.Step(2);
        Assert.Equal(4, go.transform.localPosition.z, 2); // the 0 key became the start z (3): halfway 3→5
        // Height curve from 1 to 2 at halfway gives 1.5.
        Assert.Equal(1.5f, go.transform.localPosition.y, 2);
        // The weight curve goes from 0 to 1, so at 45° the parent constraint weight is 0.5.
        Assert.Equal(0.5f, go.GetComponent<ParentConstraint>().weight, 2);

        var roll = new GameObject("roll").AddComponent<CameraRotation>();
        // A look input of 500 is large enough to drive the roll past its limit.
        World.Input("horizontalLook", 500f);
        StandIn.Step(2);
        Assert.Equal(345, roll.transform.localEulerAngles.z, 2); // clamped at -15°
        World.Input("horizontalLook", 0f);
        StandIn.RunFor(5);
        // With input back at 0 the roll eases back to upright from the negative side, ending
        // within 0.5°.
        Assert.InRange(Mathf.DeltaAngle(0, roll.transform.localEulerAngles.z), -0.5f, 0);
    }

    [Fact]
    public void ABillboardFacesAwayFromItsCameraAndBordersSpanTheirRectangle()
    {
        Game.Fresh();
        var board = Inactive<Billboard>("board", out var go);
        board.cam = new GameObject("cam").AddComponent<Camera>();
        board.cam.transform.position = new Vector3(0, 0, -10);
        // Camera at (0,0,-10) and board at (10,0,0): the camera-to-board direction is (10,0,10),
        // so facing away means forward points along (1,0,1).
        go.transform.position = new Vector3(10, 0, 0);
        go.SetActive(true);
        var borders = new GameObject("borders").AddComponent<CameraBorders>();
        borders.transform.position = new Vector3(1, 2, 0);
        (borders.offset, borders.size) = (new Vector2(1, 0), new Vector2(4, 6));
        StandIn.Step();
        Assert.True(Vector3.Angle(new Vector3(1, 0, 1), go.transform.forward) < 0.01f);
        Assert.Equal(new Vector2(0, 4), borders.xLimits);
        Assert.Equal(new Vector2(-1, 5), borders.yLimits);
    }

    [Fact]
    public void TheBodyUndoesItsParentsTurnThenEasesBackToTheThreshold()
    {
        var (player, _) = World.Level();
        var parent = new GameObject("parent").transform;
        parent.SetParent(player.transform, false);
        var body = new GameObject("body").AddComponent<BodyParentRotation>();
        body.transform.SetParent(parent, false);
        StandIn.Step(2);
        var world = body.transform.rotation;
        // Turning the parent by 30° must leave the body's world rotation almost unchanged on the
        // next step.
        parent.localRotation = Quaternion.Euler(0, 30, 0);
        StandIn.Step();
        Assert.InRange(Quaternion.Angle(world, body.transform.rotation), 0, 0.5f); // kept stiff
        StandIn.RunFor(10);
        // Over time the body eases back until it is 15° behind the parent, so its local yaw
        // settles at -15.
        Assert.Equal(-15, Mathf.DeltaAngle(0, body.transform.localEulerAngles.y), 1);
    }

    [Fact]
    public void CrystalAndLightColourRenderersFillTheirPropertyBlocks()
    {
        Game.Fresh();
        var lamp = new GameObject("lamp").AddComponent<Light>();
        lamp.color = Color.green;
        var glow = new GameObject("glow").AddComponent<ApplyColorFromLight>();
        glow.source = lamp;
        var crystal = new GameObject("crystal").AddComponent<CrystalRenderer>();
        crystal.transform.position = new Vector3(5, 0, 0);
        // Bounds centred at (0,1,0) with size (2,4,6) give extents (1,2,3).
        crystal.GetComponent<MeshFilter>().sharedMesh = new Mesh { bounds = new Bounds(new Vector3(0, 1, 0), new Vector3(2, 4, 6)) };
        crystal.insideDensity = 0.7f;
        var chunk = new GameObject("chunk").AddComponent<ChunkCrystalRenderer>();
        (chunk.centers, chunk.extents, chunk.upVectors, chunk.rightVectors) = (new() { Vector3.one, Vector3.up }, new() { Vector3.one, Vector3.one }, new(), new());
        StandIn.Step();
        var b = new MaterialPropertyBlock();
        glow.GetComponent<MeshRenderer>().GetPropertyBlock(b);
        Assert.Equal(Color.green, b.GetColor(Shader.PropertyToID("_EmissiveColor")));
        crystal.GetComponent<MeshRenderer>().GetPropertyBlock(b);
        Assert.Equal(new Vector4(0, 1, 0, 0), b.GetVector("_Center")); // in the crystal's own space
        Assert.Equal(new Vector4(1, 2, 3, 0), b.GetVector("_Extents"));
        // insideDensity fills the first component of _InsideSettings; the remaining three are 1.
        Assert.Equal(new Vector4(0.7f, 1, 1, 1), b.GetVector("_InsideSettings"));
        chunk.GetComponent<MeshRenderer>().GetPropertyBlock(b);
        Assert.Equal(new Vector4[] { Vector3.one, Vector3.up }, b.GetVectorArray(Shader.PropertyToID("_Chunk_Centers")));
        Assert.Null(b.GetVectorArray(Shader.PropertyToID("_Chunk_UpVectors"))); // empty lists are left unset
        Assert.Equal(1, b.GetInt(Shader.PropertyToID("_IsChunked")));
    }

    [Fact]
    public void TexturesScrollMaterialsRandomiseAndTheProjectorCyclesItsFrames()
    {
        Game.Fresh();
        var scroll = new GameObject("scroll").AddComponent<ScrollingTexture>();
        scroll.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Belt"));
        var mats = new[] { new Material(Shader.Find("A")), new Material(Shader.Find("B")) };
        var skin = Inactive<RandomizeMaterialOnStart>("skin", out var sgo);
        sgo.AddComponent<SkinnedMeshRenderer>().sharedMaterials = new Material[3];
        Set(skin, "materials", mats);
        sgo.SetActive(true);
        var proj = Inactive<AnimatedProjector>("proj", out var pgo);
        pgo.AddComponent<DecalProjector>().material = new Material(Shader.Find("Decal"));
        proj.frames = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
        proj.fps = 10;
        pgo.SetActive(true);
        StandIn.RunFor(1);
        // The main texture offset moves down 0.5 per second of Time.time, read from the renderer's
        // instanced material.
        Assert.Equal(new Vector2(0, -Time.time * 0.5f), scroll.GetComponent<Renderer>().material.GetTextureOffset("_MainTex"));
        var slots = sgo.GetComponent<SkinnedMeshRenderer>().sharedMaterials;
        Assert.Equal(3, slots.Length);
        // All three slots hold the same material, picked from the two supplied.
        Assert.Single(slots.Distinct());
        Assert.Contains(slots[0], mats);
        var m = pgo.GetComponent<DecalProjector>().material;
        Assert.True(m.IsKeywordEnabled("_EMISSION"));
        // Emission is turned on and the emissive map is the same texture as the current frame.
        Assert.Same(m.mainTexture, m.GetTexture("_EmissiveColorMap"));
        var shown = m.mainTexture;
        // At fps 10 the next frame is due after 0.1 s, so the shown texture must change.
        StandIn.RunFor(0.1f);
        Assert.NotSame(shown, m.mainTexture); // next frame after 1/fps
    }

    [Fact]
    public void AStretchReachesItsTargetTheGroundWrapsUnderThePlayerAndTheSkyboxTurns()
    {
        var (player, _) = World.Level();
        var target = new GameObject("target").transform;
        target.position = new Vector3(0, 2, 0);
        var stretch = Inactive<ExtendToTarget>("stretch", out var sgo);
        stretch.target = target;
        sgo.SetActive(true);
        // The target is moved after the stretch was enabled at a distance of 2, and the next step
        // turns the stretch's up axis toward +x.
        target.position = new Vector3(4, 0, 0);
        var ground = Inactive<RepeatGround>("ground", out var ggo);
        ggo.AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);
        (ground.player, ground.leftObj, ground.rightObj) = (player, new GameObject("l"), new GameObject("r"));
        ground.leftObj.transform.SetParent(ggo.transform); ground.rightObj.transform.SetParent(ggo.transform);
        // The ground box is 10 wide and starts 6 units to the player's left.
        ggo.transform.position = new Vector3(player.transform.position.x - 6, 0, 0);
        ggo.SetActive(true);
        var sky = new GameObject("sky").AddComponent<GravitySkybox>();
        sky.objectToFollow = player.transform;
        sky.leftRightRotation = new Vector3(0, 0, 90);
        StandIn.Step();
        Assert.Equal(2, stretch.transform.localScale.y, 3);
        Assert.True(Vector3.Angle(Vector3.right, stretch.transform.up) < 0.01f);
        // The left neighbour sits one full width (10) to the left in local space.
        Assert.Equal(new Vector3(-10, 0, 0), ground.leftObj.transform.localPosition);
        // The ground moves one width right, from player.x - 6 to player.x + 4.
        Assert.Equal(player.transform.position.x + 4, ggo.transform.position.x, 3); // one width along
        Assert.Equal(player.transform.position, sky.transform.position);
        // Turn runs for one second; after 1.1 s the skybox must have reached leftRightRotation,
        // (0,0,90).
        sky.Turn(new Vector3(1, -1, 0), 1);
        StandIn.RunFor(1.1f);
        Assert.InRange(Quaternion.Angle(Quaternion.Euler(0, 0, 90), sky.transform.localRotation), 0, 1);
    }

    [Fact]
    public void TheFogVolumeEasesToItsNewValuesAndTheDecalFadesByHitDistance()
    {
        Game.Fresh();
        var fog = new GameObject("fog").AddComponent<DensityVolumeController>();
        var vol = fog.GetComponent<LocalVolumetricFog>();
        StandIn.Step();
        fog.SetValueAndColor(51, Color.red);
        StandIn.RunFor(0.25f);
        // A quarter second in, the mean free path is partway toward 51, not yet there.
        Assert.InRange(vol.parameters.meanFreePath, 10, 45);
        StandIn.RunFor(0.3f);
        // After 0.55 s in total, both mean free path and albedo have reached their targets
        // exactly.
        Assert.Equal((51f, Color.red), (vol.parameters.meanFreePath, vol.parameters.albedo));

        // A unit cube centred at z = 3, so its near face is at 2.5 on the Walls layer the fader's
        // mask selects.
        World.Box<BoxCollider>("wall", new Vector3(0, 0, 3), Vector3.one).gameObject.layer = LayerMask.NameToLayer("Walls");
        var fader = Inactive<DecalDistanceFader>("decal", out var go);
        // The projector's depth of 10 is the distance the hit point is normalised by.
        go.AddComponent<DecalProjector>().size = new Vector3(1, 1, 10);
        Set(fader, "mask", (LayerMask)(1 << LayerMask.NameToLayer("Walls")));
        Set(fader, "normalizedDistanceToFadeFactor", Line(1, 0, 1));
        go.SetActive(true);
        StandIn.Step(3);
        Assert.Equal(0.75f, go.GetComponent<DecalProjector>().fadeFactor, 2); // hit at 2.5 of 10
    }

    [Fact]
    public void AGraphicGroupPassesFadesToItsChildrenAndShowsNoColourItself()
    {
        Game.Fresh();
        var group = new GameObject("group").AddComponent<GraphicGroup>();
        var child = new GameObject("child").AddComponent<Image>();
        child.transform.SetParent(group.transform, false);
        // A duration of 0 applies the fade at once, so the values can be read without stepping.
        group.CrossFadeAlpha(0.25f, 0, true);
        Assert.Equal(0.25f, child.canvasRenderer.GetAlpha());
        // The group forwards the fade to its children and keeps its own alpha at 1.
        Assert.Equal(1, group.canvasRenderer.GetAlpha());
        group.CrossFadeColor(Color.red, 0, true, false);
        Assert.Equal(Color.red.r, child.canvasRenderer.GetColor().r);
        // The group's own colour stays clear, so it draws nothing itself.
        Assert.Equal(Color.clear, group.color);
    }

    [Fact]
    public void WigglesAndAxesTurnByTheirClocksAndAJumpPadDoorFlapsOnce()
    {
        Game.Fresh();
        var wiggle = new GameObject("wiggle").AddComponent<RotationWiggle>();
        (wiggle.axis, wiggle.offsetCurve) = (Vector3.up, Line(1, 0, 1));
        var spin = new GameObject("spin").AddComponent<RotateAroundAxis>();
        spin.speed = 0.1f;
        var door = new GameObject("door").AddComponent<JumpPadDoorAnimator>();
        StandIn.RunFor(0.5f);
        Assert.Equal(10 * Time.time, wiggle.transform.localEulerAngles.y, 1); // curve(t) × 10°
        // Pausing game time checks that the axis spin uses unscaled time.
        Time.timeScale = 0;
        float z = spin.transform.eulerAngles.z;
        StandIn.Step(10);
        // Speed 0.1 is 36° per unscaled second, accumulated over ten steps.
        Assert.Equal(z + 10 * 36 * Time.unscaledDeltaTime, spin.transform.eulerAngles.z, 2); // unscaled: turns while paused
        Time.timeScale = 1;
        door.PlayJumpPadAnim();
        door.PlayJumpPadAnim(); // ignored while running
        float peak = 0, t0 = Time.time;
        while (Time.time - t0 < 3) { StandIn.Step(); peak = Mathf.Max(peak, door.transform.localEulerAngles.z); }
        // The flap peaks at 25° and is back to 0 within three seconds.
        Assert.Equal(25, peak, 2);
        Assert.Equal(0, door.transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void AShardSpinsFreshlyOnEachEnable()
    {
        Game.Fresh();
        var shard = Inactive<explosion_shard>("shard", out var go);
        var body = go.AddComponent<Rigidbody>();
        // Kinematic before enabling, so the test can see OnEnable switch it off.
        body.isKinematic = true;
        go.SetActive(true);
        var first = body.angularVelocity;
        Assert.False(body.isKinematic);
        Assert.InRange(first.magnitude, 0.0001f, 100);
        go.SetActive(false);
        go.SetActive(true);
        // Each enable draws a new spin, so re-enabling changes the angular velocity.
        Assert.NotEqual(first, body.angularVelocity);
    }

    [Fact]
    public void ParticlesSteerTowardTheSplineSampleForTheirAge()
    {
        Game.Fresh();
        var follow = Inactive<ParticlesFollowSpline>("flow", out var go);
        follow.targetSystem = go.AddComponent<ParticleSystem>();
        (follow.samplingPeriod, follow.offsetRange) = (1, 0);
        go.SetActive(true);
        Assert.True(follow.targetSystem.isPlaying);
        var spline = go.GetComponent<SplineContainer>().Spline;
        spline.Add(new BezierKnot(new float3(0, 0, 0)));
        spline.Add(new BezierKnot(new float3(10, 0, 0))); // an edit resamples
        // Lifetime 100 keeps the particle alive; at age near 0 its sample is the origin, 4 units
        // below it, so half the way gives velocity (0,-2,0).
        follow.targetSystem.Emit(new ParticleSystem.EmitParams { position = new Vector3(0, 4, 0), startLifetime = 100 }, 1);
        StandIn.Step();
        var p = new ParticleSystem.Particle[1];
        follow.targetSystem.GetParticles(p);
        Assert.True(Vector3.Distance(new Vector3(0, -2, 0), p[0].velocity) < 0.05f); // half the way to sample 0
    }

    [Fact]
    public void HandsAndHeadAnimatorsFollowJumpsSlidesBouncesAndTheSuit()
    {
        var (player, _) = World.Level();
        var suit = player.GetComponent<BubbleSuit>();
        suit.enabled = false;
        var hh = Inactive<HandsHeadAnimController>("hands", out var go);
        go.transform.SetParent(player.transform, false);
        var (view, head, target) = (go.AddComponent<Animator>(), new GameObject("head").AddComponent<Animator>(), new GameObject("target").AddComponent<Animator>());
        var gloves = go.AddComponent<SkinnedMeshRenderer>();
        // Fills the controller's private references and a weight curve from 0 to 100.
        foreach (var (f, v) in new (string, object)[] { ("pc", player), ("states", player.states), ("viewmodelAnim", view), ("headAnim", head),
                     ("headHandsAnimTargetAnim", target), ("glovesSkinnedMesh", gloves), ("suit", suit), ("floatyAmountToWeightCurve", Line(1, 0, 100)) })
            Set(hh, f, v);
        var slide = Set(Set(go.AddComponent<SlideToAnim>(), "viewmodelAnim", view), "pc", player);
        var bounce = Set(Set(Set(Set(player.gameObject.AddComponent<TempBounceAnim>(), "anim", view), "headAnim", head), "hhac", hh), "bouncyPhysMat", null);
        go.SetActive(true);
        view.SetBool("sliding", true);
        // Not floaty, so the glove blend shape takes inflatedAmount (30) directly.
        suit.inflatedAmount = 30;
        StandIn.Step();
        Assert.False(view.GetBool("sliding")); // not sliding either way
        Assert.Equal(30, gloves.GetBlendShapeWeight(0));
        suit.floatyInflated = true;
        suit.inflatedAmount = 0.5f;
        StandIn.Step();
        // Floaty inflation of 0.5 goes through the 0–100 curve, giving 50.
        Assert.Equal(50, gloves.GetBlendShapeWeight(0), 3);
        Assert.True(view.GetBool("inflated") && head.GetBool("inflated"));
        player.states.OnJumpUp.Invoke();
        // A jump sets the jump trigger with a variation from 0 to 4 and blocks dribbling until
        // ReenableDribbling.
        Assert.False(hh.canDribble);
        Assert.True(view.GetBool("jump"));
        Assert.InRange(view.GetInteger("jumpVariation"), 0, 4);
        hh.ReenableDribbling();
        hh.StartDribbling();
        Assert.True(view.GetBool("dribble") && head.GetBool("dribbling"));
        // Entering a mat hides the viewmodel on the next step.
        player.states.OnMatEntered.Invoke();
        StandIn.Step();
        Assert.True(view.GetBool("hidden"));
        // Pad centred 1.5 below the player with height 1; the player is lifted 3 and falls onto it
        // during the next 1.5 s.
        World.Box<BoxCollider>("pad", player.transform.position + new Vector3(0, -1.5f, 0), new Vector3(4, 1, 4)).gameObject.AddComponent<BouncyPhysMatOverride>();
        player.transform.position += new Vector3(0, 3, 0);
        StandIn.RunFor(1.5f);
        Assert.True(head.GetBool("bounce"));
        // A bounce stops dribbling on both animators and blocks it again.
        Assert.False(head.GetBool("dribbling") || view.GetBool("dribble"));
        Assert.False(hh.canDribble);
    }

    [Fact]
    public void LoopingOpensTheHandsAndTintsTheGlovesAndTheHeadBlinksAndMovesItsJaw()
    {
        var (player, _) = World.Level();
        var suit = player.GetComponent<BubbleSuit>();
        suit.enabled = false;
        var hands = Inactive<HandsAnimationController>("hands", out var go);
        go.transform.SetParent(player.transform, false);
        var (anim, left, right) = (go.AddComponent<Animator>(), new GameObject("l").AddComponent<Animator>(), new GameObject("r").AddComponent<Animator>());
        (hands.animator, hands.leftAnim, hands.rightAnim, hands.states, hands.controller, hands.bubbleSuit) = (anim, left, right, player.states, player, suit);
        hands.cubeMaster = Inactive<CubeMaster>("cube", out _);
        (hands.leftGloveSkinnedMeshRend, hands.rightGloveSkinnedMeshRend) = (left.gameObject.AddComponent<SkinnedMeshRenderer>(), right.gameObject.AddComponent<SkinnedMeshRenderer>());
        hands.leftGlove = hands.leftGloveSkinnedMeshRend;
        hands.leftGlove.sharedMaterial = new Material(Shader.Find("Glove"));
        (hands.gloveBouncyColor, hands.gloveValueCurve) = (Color.blue, Line(1, 1, 1));
        var fx = Inactive<HlavaFX>("face", out var face);
        face.transform.SetParent(go.transform, false);
        face.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Face"));
        var audio = Inactive<PlayerAudio>("audio", out _);
        // A head RMS of 0.4 through the 0–100 jaw curve gives blend shape weight 40.
        Set(audio, "headRMS", 0.4f);
        foreach (var (f, v) in new (string, object)[] { ("rasyRenderers", new Renderer[0]), ("blendSpeed", 1f), ("blinkSpeed", 1f), ("viewmodelAnim", left),
                     ("playerAudio", audio), ("jawSkinnedMeshRend", face.AddComponent<SkinnedMeshRenderer>()), ("headRmsToJawBlendShape", Line(1, 0, 100)) })
            Set(fx, f, v);
        go.SetActive(true);
        face.SetActive(true);
        suit.bouncyInflated = true;
        // Bouncy inflation of 0.5 times a glove value of 1 scales blue to (0,0,0.5) for the
        // glove's emission.
        suit.bouncyInflatedAmount = 0.5f;
        StandIn.Step();
        Assert.Equal(40, face.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(1), 3); // curve(HeadRMS)
        Assert.Equal(new Color(0, 0, 0.5f), hands.leftGloveSkinnedMeshRend.material.GetColor("_EmissiveColor"));
        // Fire opens the cube: the hand animator gets Opened and Open and both side animators get
        // CubeOpen.
        Fire();
        Assert.True(anim.GetBool("Opened") && anim.GetBool("Open") && left.GetBool("CubeOpen") && right.GetBool("CubeOpen"));
        StandIn.Step();
        Assert.True(anim.GetBool("blink") && left.GetBool("loop"));
        StandIn.RunFor(0.3f);
        float pihy = face.GetComponent<Renderer>().material.GetFloat("_Pihy_Intensity");
        Assert.InRange(pihy, 0.2f, 0.8f); // rising in the loop, capped by the 0.5–0.8 band
        // A second Fire closes it again, clearing Opened and setting Close.
        Fire();
        Assert.False(anim.GetBool("Opened"));
        Assert.True(anim.GetBool("Close"));
    }

    [Fact]
    public void LandingsPuffDustFromThePlayersTrail()
    {
        var (player, _) = World.Level();
        var trail = new GameObject("trail").AddComponent<ParticleSystem>();
        trail.transform.SetParent(player.transform, false);
        trail.gameObject.AddComponent<PlayerTrailRendererMaster>();
        StandIn.Step();
        player.states.OnSmallDrop.Invoke();
        // A small drop puffs 2 particles.
        Assert.Equal(2, trail.particleCount);
        player.states.OnLongDrop.Invoke();
        // A long drop adds 10 more, giving 12.
        Assert.Equal(12, trail.particleCount);
    }
}
