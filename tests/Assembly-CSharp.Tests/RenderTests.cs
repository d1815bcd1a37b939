/*
 * Checks rendering of the looped world: LoopRendererBRG's seam test for a point in the loop box,
 * its culled and repeated draws, and the decal copies made by LoopInstantiate. Scene builds a
 * 10-unit level and an inactive root, so renderers and decals are in place before the loop
 * components activate. LoopState.ForceLoopState then switches the loop axis partway through a
 * test, and a step lets the components react.
 */
using System.Linq;
using Repeat.Core;
using Repeat.Core.Utility;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;
using Xunit;

/// <summary>The looped world: seam maths, the BRG renderer's culled copies, looped copies of decals.</summary>
public class RenderTests
{
    static GameObject Scene()
    {
        World.Level(10);
        var world = new GameObject("world");
        world.SetActive(false);
        return world;
    }

    static GameObject Child(GameObject parent, Vector3 at)
    {
        var child = new GameObject("child");
        child.transform.SetParent(parent.transform, false);
        child.transform.position = at;
        return child;
    }

    [Fact]
    public unsafe void SeamAxesOfABoxAndBitCount()
    {
        // axes receives the seam directions found; the return value is how many there are.
        var axes = stackalloc float3[LoopRendererBRG.MaxSeamDirections];
        int Seams(float3 at) => LoopRendererBRG.IsCrossingSeam(true, 0, math.forward(), 10, at, 1, axes, LevelSettings.LoopSettings.Defaults());
        // In the 10-unit box: the centre gives 0, and 0.5 from the x face gives 1. Near the z face
        // gives 0, z being the forward axis passed in. Near both the x and y faces gives 3: x, y
        // and their diagonal (1,1,0), stored at index 2.
        Assert.Equal(0, Seams(5));
        Assert.Equal(1, Seams(new float3(0.5f, 5, 5)));
        Assert.Equal(0, Seams(new float3(5, 5, 0.5f)));
        Assert.Equal(3, Seams(new float3(0.5f, 0.5f, 5)));
        Assert.Equal(new float3(1, 1, 0), axes[2]);
        // 0b1011 has three set bits.
        Assert.Equal(3, Common.PopulationCount(0b1011));
    }

    [Fact]
    public void BrgDrawsTheCopiesInsideTheFrustumAlongTheLoopAxis()
    {
        var world = Scene();
        var mesh = new Mesh { bounds = new Bounds(Vector3.zero, Vector3.one) };
        var material = new Material(Shader.Find("HDRP/Lit"));
        foreach (var at in new[] { new Vector3(5, 5, 5), new Vector3(5, 5, -60) })
        {
            var box = Child(world, at);
            box.AddComponent<MeshFilter>().sharedMesh = mesh;
            box.AddComponent<MeshRenderer>().sharedMaterial = material;
        }
        // Only the first renderer gets lightmap index 0; the drawn copies keep LIGHTMAP_ON,
        // including after a disable and re-enable.
        world.GetComponentInChildren<MeshRenderer>(true).lightmapIndex = 0;
        var brg = world.AddComponent<LoopRendererBRG>();
        brg.repeatTimes = 2;
        world.SetActive(true);
        var cam = new GameObject("cam").AddComponent<Camera>();
        cam.transform.position = new Vector3(5, 5, -5);
        StandIn.Step();
        // The camera at z = -5 faces +z, so it sees the box at z = 5 but not the one at -60. The
        // scene's own renderers are forced off, so every draw comes from the BRG.
        cam.Render();
        Assert.True(Game.Logged("[LoopRendererBRG] Enable"));
        Assert.All(world.GetComponentsInChildren<MeshRenderer>(), r => Assert.True(r.forceRenderingOff));
        Assert.Equal(new[] { new Vector3(5, 5, 5) }, Graphics.drawn.Select(d => (Vector3)d.matrix.GetColumn(3)));
        LoopState.ForceLoopState(SelectedLoop.LeftRight);
        StandIn.Step();
        Graphics.drawn.Clear();
        cam.Render();
        // With the LeftRight loop, the box is drawn at x = 5 and at 5 ± 10.
        Assert.Equal(new[] { -5f, 5f, 15f }, Graphics.drawn.Select(d => d.matrix.GetColumn(3).x).OrderBy(x => x));
        Assert.All(Graphics.drawn, d => Assert.True(d.material.IsKeywordEnabled("LIGHTMAP_ON")));

        // Disabling and re-enabling rebuilds the renderer, and the same three lightmapped copies
        // come back.
        brg.enabled = false;
        brg.enabled = true;
        StandIn.Step();
        Graphics.drawn.Clear();
        cam.Render();
        Assert.Equal(3, Graphics.drawn.Count);
        Assert.All(Graphics.drawn, d => Assert.True(d.material.IsKeywordEnabled("LIGHTMAP_ON")));
    }

    [Fact]
    public void LoopInstantiateCopiesADecalAlongEachAxisAndAtSeams()
    {
        var world = Scene();
        Child(world, new Vector3(1, 5, 5)).AddComponent<DecalProjector>();
        world.AddComponent<LoopInstantiate>().loopCount = 2;
        world.SetActive(true);
        StandIn.Step(2);
        // 1 + 12 + 84 = 97 children, counting inactive copies as well.
        Assert.Equal(1 + 6 * 2 + 2 * 7 * 3 * 2, world.transform.childCount);
        var active = world.GetComponentsInChildren<DecalProjector>().Select(d => d.transform.position).ToList();
        // 1 + 10 = 11 is already active; after LeftRight, copies are active at 1 ± 10 and 1 ± 20.
        Assert.Contains(new Vector3(11, 5, 5), active);
        LoopState.ForceLoopState(SelectedLoop.LeftRight);
        StandIn.Step();
        active = world.GetComponentsInChildren<DecalProjector>().Select(d => d.transform.position).ToList();
        foreach (var x in new[] { -19f, -9f, 11f, 21f })
            Assert.Contains(new Vector3(x, 5, 5), active);
    }
}
