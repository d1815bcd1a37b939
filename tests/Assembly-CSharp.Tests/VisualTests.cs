/*
 * Drives visual components in a level built by World.Level, or in a fresh game, and checks what
 * they produce: draw calls recorded in Graphics.drawn, global shader values, material property
 * blocks, particle positions, light intensities, camera settings and animator flags. Fire() is the
 * trigger these tests use to enter and leave a loop. Expected numbers are worked out from the
 * 20-unit loop cube that the first test reads from _RepeatCubeSize, and from curves built with
 * Line(d, a, b), which the assertions treat as going from a at 0 to b at d.
 */
using System.Linq;
using Repeat.VFX;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using Xunit;
using static Game;
using Object = UnityEngine.Object;

/// <summary>Loop copies, wall fade, loop-change visuals, camera FX, lights, player animation, pipe wind.</summary>
public class VisualTests
{
    /// <summary>
    /// Two corner vertices at ±0.5 are enough to give the mesh unit bounds. The skinned-mesh test
    /// depends on this vertex count of 2.
    /// </summary>
    static Mesh Box() => new Mesh { vertices = new[] { -Vector3.one / 2, Vector3.one / 2 } };
    static void MainCamera() => new GameObject("main") { tag = "MainCamera" }.AddComponent<Camera>();
    /// <summary>
    /// Sorting the x positions makes the comparison independent of the order the copies are drawn
    /// in.
    /// </summary>
    static float[] XsDrawn() => Graphics.drawn.Select(d => d.matrix.GetPosition().x).OrderBy(x => x).ToArray();

    /// <summary>A world root holding one unit box at <paramref name="at"/>, drawn looped by a LoopRenderer.</summary>
    static LoopRenderer Looped(Vector3 at, out GameObject box)
    {
        var root = new GameObject("world");
        box = new GameObject("box");
        box.transform.SetParent(root.transform, false);
        box.transform.position = at;
        box.AddComponent<MeshFilter>().sharedMesh = Box();
        box.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(Shader.Find("Lit")) };
        var lr = root.AddComponent<LoopRenderer>();
        // The LoopCube is looked up in the scene, so callers must build the level before calling
        // this.
        lr.loopCube = Object.FindObjectOfType<LoopCube>();
        return lr;
    }

    [Fact]
    public void TheLoopRendererCopiesSeamMeshesAndRepeatsThemAlongTheLoop()
    {
        World.Level();
        MainCamera();
        // Outside a loop, only a seam copy is expected: the box at x 0.5 is drawn once more,
        // shifted by the cube's 20 along x, at 20.5.
        Looped(new Vector3(0.5f, 10, 10), out _);
        Graphics.drawn.Clear();
        StandIn.Step();
        Assert.Equal(0, Shader.GetGlobalInt("_RepeatIsInLoop"));
        Assert.Equal(new Vector4(20, 20, 20, 0), Shader.GetGlobalVector("_RepeatCubeSize"));
        Assert.Equal(new[] { 20.5f }, XsDrawn()); // one copy past the +x seam
        Fire(); // loop along x
        Graphics.drawn.Clear();
        StandIn.Step();
        Assert.Equal(1, Shader.GetGlobalInt("_RepeatIsInLoop"));
        Assert.Equal((Vector4)Vector3.right, Shader.GetGlobalVector("_RepeatCurrentLoop"));
        // In an x loop the copies sit at 0.5 ± 20, 40, 60 and 80. The separate seam copy at 20.5
        // would duplicate the +20 loop copy, so it appears only once.
        Assert.Equal(new[] { -79.5f, -59.5f, -39.5f, -19.5f, 20.5f, 40.5f, 60.5f, 80.5f }, XsDrawn()); // 4 each way, seam copy dropped
        Fire();
        LoopState.NotifyAnimationsDone(); // the walls' animation event
        StandIn.Step();
        Assert.Equal(0, Shader.GetGlobalInt("_RepeatIsInLoop"));
    }

    [Fact]
    public void AnOverrideGivesTheCopysMatrixAndSkinnedMeshesAreBakedIntoSeamCopies()
    {
        var (player, _) = World.Level();
        MainCamera();
        // The ring sits at z 19.5, near the cube's +z face, so its copy is expected to be offset
        // by (0, 0, -20) and placed by the override's matrix.
        var lr = Looped(new Vector3(10, 10, 19.5f), out var ring);
        var over = ring.AddComponent<NoNoRingLoopTransformOverride>();
        lr.enabled = false; lr.enabled = true; // registers the ring with its override
        var skin = new GameObject("skin");
        skin.transform.position = new Vector3(10, 0.5f, 10);
        skin.AddComponent<SkinnedMeshRenderer>().sharedMesh = Box();
        skin.AddComponent<SkinnedMeshLoopRenderer>();
        // The first step lets the renderers set up and bake. Recorded draws are then cleared so
        // that only the second frame is checked.
        StandIn.Step();
        Graphics.drawn.Clear();
        StandIn.Step();
        var ringCopy = Graphics.drawn.Single(d => d.mesh == ring.GetComponent<MeshFilter>().sharedMesh).matrix;
        Assert.Equal(over.GetTransformationMatrix(new Vector3(0, 0, -20)), ringCopy);
        var skinCopy = Graphics.drawn.Single(d => d.mesh != ring.GetComponent<MeshFilter>().sharedMesh);
        // The skin at y 0.5 is copied 20 up to y 20.5. Its baked mesh keeps the box's 2 vertices.
        Assert.Equal(new Vector3(10, 20.5f, 10), skinCopy.matrix.GetPosition());
        Assert.Equal(2, skinCopy.mesh.vertexCount);
    }

    [Fact]
    public void StaticParticlesShiftBackWhenThePlayerCrossesAnEdge()
    {
        var (player, _) = World.Level();
        var go = new GameObject("dust");
        var ps = go.AddComponent<ParticleSystem>();
        go.AddComponent<ParticleSystemLoopRenderer>();
        ps.Emit(new ParticleSystem.EmitParams { position = new Vector3(1, 2, 3) }, 1);
        StandIn.Step();
        player.GetRigidbody().position = new Vector3(10, 20.5f, 10); // just over the cube's top: the player wraps to its bottom
        StandIn.Step(2);
        var p = new ParticleSystem.Particle[1];
        ps.GetParticles(p);
        // The particle was emitted at y 2. Once the player wraps from top to bottom, static
        // particles are shifted by the same -20 in y, giving -18.
        Assert.Equal(new Vector3(1, -18, 3), p[0].position);
    }

    [Fact]
    public void LoopingFadesTheAxisWallsAndFogAndExitingBringsThemBack()
    {
        World.Level();
        var cube = Object.FindObjectOfType<LoopCube>();
        var wall = cube.LeftRight[0];
        var block = new MaterialPropertyBlock();
        StandIn.Step();
        wall.GetComponent<MeshRenderer>().GetPropertyBlock(block);
        // Before any loop the wall is fully shown, with _FadeAmount at 1.
        Assert.Equal(1, block.GetFloat("_FadeAmount"));
        var fog = cube.wallAnimation.walls.Where(w => w.name is "Left" or "Right").ToArray();
        Fire();
        StandIn.RunFor(1);
        wall.GetComponent<MeshRenderer>().GetPropertyBlock(block);
        Assert.Equal(0, block.GetFloat("_FadeAmount"));
        // After a second in the x loop, the LeftRight wall has faded to 0. The global fade data
        // marks the x axis, and the Left and Right fog volumes are disabled with a mean free path
        // of 1000.
        Assert.Equal(new Vector4(1, 0, 0, 0), Shader.GetGlobalVector("_RepeatWallFadeData"));
        Assert.All(fog, f => { Assert.False(f.enabled); Assert.Equal(1000, f.parameters.meanFreePath); });
        Fire();
        Assert.False(LoopState.CurrentIsInLoop);
        // On exit, the wall's collider is back on at once, before its fade has finished.
        Assert.True(wall.GetComponent<Collider>().enabled);
        StandIn.RunFor(1);
        wall.GetComponent<MeshRenderer>().GetPropertyBlock(block);
        Assert.Equal(1, block.GetFloat("_FadeAmount"));
        Assert.Equal(Vector4.zero, Shader.GetGlobalVector("_RepeatWallFadeData"));
        // A second later the fade is back at 1, the fade data is zero, and the fog is enabled
        // again with a mean free path of about 1.
        Assert.All(fog, f => { Assert.True(f.enabled); Assert.Equal(1, f.parameters.meanFreePath, 2); });
    }

    [Fact]
    public void ALoopChangePlaysWallParticlesAndSwaysTreesHarder()
    {
        World.Level();
        var light = new GameObject("wallLight").AddComponent<WallLight>();
        var magic = new GameObject("magic").AddComponent<ParticleSystem>();
        // WallLight's non-public wallmagic_wall field is set by reflection so the light has a
        // particle system to play.
        typeof(WallLight).GetField("wallmagic_wall", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(light, magic);
        light.direction = SelectedLoop.LeftRight;
        var wallFx = new GameObject("wallFx").AddComponent<ParticleWallAnimation>();
        wallFx.particleSystem = wallFx.gameObject.AddComponent<ParticleSystem>();
        wallFx.particleSystemTransform = wallFx.transform;
        wallFx.targetPosition = new GameObject("target").transform;
        wallFx.targetPosition.position = new Vector3(0, 10, 0);
        // With Line(1, 0, 1) the particles move linearly from their emit point toward the target
        // over the transition.
        wallFx.transitionCurve = Line(1, 0, 1);
        wallFx.particleSystem.Emit(new ParticleSystem.EmitParams { position = Vector3.zero }, 1);
        var tree = new GameObject("tree").AddComponent<TreeAnimator>();
        tree.pivots = new() { new GameObject("branch").transform };
        StandIn.Step();
        Assert.True(magic.isPlaying); // the aimed wall glows
        float speed = tree.speed;
        Fire(); // raises None, then LeftRight
        Assert.True(wallFx.particleSystem.isPlaying);
        Assert.Equal(speed, tree.speed); // halved, then doubled
        StandIn.RunFor(2.5f); // halfway through the 5 s lifetime: halfway to the target
        var p = new ParticleSystem.Particle[1];
        wallFx.particleSystem.GetParticles(p);
        // Halfway from y 0 to the target at y 10 is 5. The range allows for step timing.
        Assert.InRange(p[0].position.y, 4.9f, 5.2f);
        StandIn.RunFor(10);
        // Ten seconds later the tree's intensity multiplier is expected to have settled at 4.
        Assert.Equal(4, tree.intensityMultiplier, 2);
        Assert.False(magic.isPlaying); // faded walls no longer take the aim
    }

    [Fact]
    public void ANoNoZoneRegistersAndItsExplosionGrowsTheRadiusByTheCurve()
    {
        Game.Fresh();
        var go = new GameObject("zone");
        var zone = go.AddComponent<NoNoZoneEffect>();
        zone.renderers = new[] { go.AddComponent<MeshRenderer>() };
        var blast = go.AddComponent<NoNoZoneExplosionAnimation>();
        // Line(1, 0, 50) should give a radius of 25 at 0.5 s. The range 23–26 allows for step
        // timing.
        blast.timeToRadius = Line(1, 0, 50);
        Assert.Contains(zone, NoNoZoneEffect.Instances);
        StandIn.Step();
        // Before any explosion, one step gives the zone a radius of 1.25.
        Assert.Equal(1.25f, zone.data.radius);
        blast.StartAnimation();
        StandIn.RunFor(0.5f);
        Assert.InRange(zone.data.radius, 23, 26); // curve(0.5 s)
        NoNoZoneEffect.SetRenderersEnabled(false);
        Assert.False(zone.renderers[0].enabled);
        go.SetActive(false);
        // Deactivating the object removes the zone from Instances, so registration follows the
        // enabled state.
        Assert.DoesNotContain(zone, NoNoZoneEffect.Instances);
    }

    [Fact]
    public void CameraEffectsBendTheFovRaiseTheVignetteAndFlashTheExposure()
    {
        World.Level();
        var cam = new GameObject("cam").AddComponent<Camera>();
        var fx = cam.gameObject.AddComponent<CameraFX>();
        fx.profile = ScriptableObject.CreateInstance<VolumeProfile>();
        fx.profile.Add<MotionBlur>();
        var exposure = fx.profile.Add<Exposure>();
        var grading = fx.profile.Add<ColorAdjustments>();
        fx.vignetteEffectVolume = cam.gameObject.AddComponent<Volume>();
        fx.vignetteEffectVolume.weight = 0;
        // Line(1, 1, 2) is read at t / 0.5. After 0.25 s that is 0.5, a multiplier of 1.5, so the
        // 60° field of view becomes about 90°. By 0.75 s in total the effect has ended and the
        // view is back at 60°.
        fx.deathFxCurve = Line(1, 1, 2);
        fx.transitionFxExposureCurve = Line(1, 0, 1);
        fx.transitionFxContrastCurve = Line(1, 0, 10);
        StandIn.Step();
        CameraFX.StartEffect(CameraFxType.death);
        StandIn.RunFor(0.25f);
        Assert.InRange(cam.fieldOfView, 60 * 1.45f, 60 * 1.55f); // fov × curve(t / 0.5)
        StandIn.RunFor(0.5f);
        Assert.Equal(60, cam.fieldOfView);
        CameraFX.StartEffect(CameraFxType.overInflation);
        StandIn.RunFor(2);
        // After 2 s of over-inflation the vignette weight is 0.3. Stopping the effect sets it
        // straight back to 0.
        Assert.Equal(0.3f, fx.vignetteEffectVolume.weight, 2);
        CameraFX.StopEffect(CameraFxType.overInflation);
        Assert.Equal(0, fx.vignetteEffectVolume.weight);
        Fire(); // loop change started: exposure and contrast follow their curves, then settle
        StandIn.RunFor(0.15f);
        // Exposure is expected near its base of 2.3 plus about 0.5, and contrast near its base of
        // 20 plus about 5. By 0.65 s in total both have settled back to their bases.
        Assert.InRange(exposure.fixedExposure.value, 2.3f + 0.4f, 2.3f + 0.6f);
        Assert.InRange(grading.contrast.value, 24, 26);
        StandIn.RunFor(0.5f);
        Assert.Equal(2.3f, exposure.fixedExposure.value);
        Assert.Equal(20, grading.contrast.value);
    }

    [Fact]
    public void LightsFlickerInRangeFadeOffAndFollowThePlayersDistance()
    {
        var (player, _) = World.Level();
        var flicker = new GameObject("flicker");
        var hd = flicker.AddComponent<Light>().gameObject.AddComponent<HDAdditionalLightData>();
        var lb = flicker.AddComponent<LightBehaviour>();
        lb.type = LightBehaviourType.flicker;
        StandIn.RunFor(2);
        // A flickering light is expected to stay between 1000 and 3000. TurnOff then fades it to
        // exactly 0 within 2 s.
        Assert.InRange(hd.intensity, 1000, 3000);
        lb.TurnOff();
        StandIn.RunFor(2);
        Assert.Equal(0, hd.intensity);
        var near = new GameObject("near");
        near.transform.position = player.transform.position + new Vector3(0, 4, 0);
        near.AddComponent<Light>();
        near.AddComponent<HDAdditionalLightData>().intensity = 100;
        // The light is 4 units above the player. Line(10, 1, 0) maps that distance to a multiplier
        // of 0.6, which is applied to both the HD data and the Light.
        near.AddComponent<LightSetupByPlayerDistance>().distanceToIntensityMultipler = Line(10, 1, 0);
        StandIn.Step(2);
        Assert.Equal(60, near.GetComponent<HDAdditionalLightData>().intensity, 3); // 100 × (1 - 4/10)
        Assert.Equal(60, near.GetComponent<Light>().intensity, 3);
    }

    [Fact]
    public void HandLightsFlickerAroundTheOpenLevelInALoopAndCloseOutside()
    {
        World.Level();
        var f = new GameObject("flicker").AddComponent<LightFlicker>();
        f.lightHands = new GameObject("hands").AddComponent<HDAdditionalLightData>();
        f.lightWorld = new GameObject("world").AddComponent<HDAdditionalLightData>();
        (f.openIntensityHands, f.openIntensityWorld, f.closedIntensityHands, f.closedIntensityWorld) = (10, 100, 2, 20);
        StandIn.Step();
        Fire();
        StandIn.RunFor(0.22f); // past the longest lerp (0.2 s) up from the closed level
        // Inside the loop the lights flicker around their open levels of 10 and 100.
        Assert.InRange(f.lightHands.intensity, 9, 11); // open ± offsetAmount 1
        Assert.InRange(f.lightWorld.intensity, 99, 101);
        Fire();
        // Leaving the loop puts the lights on their closed levels of 2 and 20 at once, with no
        // lerp, and turns flickering off.
        Assert.Equal((2f, 20f), (f.lightHands.intensity, f.lightWorld.intensity));
        Assert.False(f.flicker);
    }

    [Fact]
    public void LightningLightsItsFirstChildForUnderTwoSecondsEveryFiveToTen()
    {
        Game.Fresh();
        var sky = new GameObject("sky");
        var bolt = new GameObject("bolt");
        bolt.transform.SetParent(sky.transform, false);
        bolt.SetActive(false);
        // Steps run until the bolt child lights or 11 s have passed. The first strike is expected
        // between 5 and 10.05 s, and the bolt is expected to stay lit for 1.25 to 2.05 s.
        sky.AddComponent<environment_lightning>();
        while (!bolt.activeSelf && Time.time < 11) StandIn.Step();
        Assert.InRange(Time.time, 5, 10.05f);
        float struck = Time.time;
        while (bolt.activeSelf) StandIn.Step();
        Assert.InRange(Time.time - struck, 1.25f, 2.05f);
    }

    [Fact]
    public void TheSkirtAnimatorFollowsThePlayersStates()
    {
        var (player, _) = World.Level();
        var skirt = new GameObject("skirt");
        skirt.transform.SetParent(player.transform, false);
        var anim = skirt.AddComponent<Animator>();
        skirt.AddComponent<PlayerSkirtAnimatorController>();
        StandIn.Step();
        var states = player.GetComponent<PlayerStates>();
        // The jump event is raised directly on PlayerStates. After one step the skirt's animator
        // shows a jump start and neither landed nor running.
        states.OnJumpUp.Invoke();
        StandIn.Step();
        Assert.True(anim.GetBool("JumpStart"));
        Assert.False(anim.GetBool("Landed"));
        Assert.False(anim.GetBool("Running"));
    }

    [Fact]
    public void PipeWindDrawsNinetyParticlesHereAndTwoCopiesEachWayPerLoopAxis()
    {
        World.Level();
        var wind = new GameObject("wind").AddComponent<VFX_PipeWind>();
        wind.transform.position = new Vector3(5, 5, 5);
        wind.material = new Material(Shader.Find("Wind"));
        StandIn.Step();
        Graphics.drawn.Clear();
        StandIn.Step();
        Assert.Equal(13, Graphics.drawn.Count); // itself + 3 axes × (-2, -1, 1, 2)
        // Every draw carries the same count of 540 for the ninety particles in the test name.
        Assert.All(Graphics.drawn, d => Assert.Equal(540, d.count));
        var at = Graphics.drawn.Select(d => (Vector3)d.properties.GetMatrix("VFX_Transform").GetPosition()).ToArray();
        Assert.Equal(new Vector3(5, 5, 5), at[0]);
        // Copy 1 is the first x offset, -2 × 20: 5 - 40 = -35. Copy 12, the last, is +2 along z: 5
        // + 40 = 45. This shows the order: itself first, then x, y and z, each running -2, -1, 1,
        // 2.
        Assert.Equal(new Vector3(-35, 5, 5), at[1]);
        Assert.Equal(new Vector3(5, 5, 45), at[12]);
    }
}
