/*
 * HDRP sky renderer that draws a cube 1000 units across, centred on the origin, using the
 * Repeat/HDRPSky engine material. The mesh and material are created lazily on the first RenderSky
 * and are destroyed in Cleanup.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class RepeatSkyRenderer : SkyRenderer
{
    /// <summary>
    /// The shader property ID is computed once, so callers can set the wall color without a string
    /// lookup.
    /// </summary>
    public static readonly int PropertyID_WallColor = Shader.PropertyToID("_RepeatWallColor");

    Material mat_sky = null;
    Mesh mesh_sky = null;

    public override void Build()
    {
    }


    public override void Cleanup()
    {
        CoreUtils.Destroy(mat_sky);
        CoreUtils.Destroy(mesh_sky);
    }

    protected override bool Update(BuiltinSkyParameters parameters)
    {
        // Always returns false, so per-frame parameter changes never request a sky update from
        // here.
        return false;
    }

    public override void RenderSky(BuiltinSkyParameters parameters, bool renderForCubemap, bool renderSunDisk)
    {
        // The cube spans -500 to 500 on each axis.
        Vector3 bound = Vector3.one * 500;

        if (!mesh_sky)
        {
            mesh_sky = CoreUtils.CreateCubeMesh(-bound, bound);
        }
        if (!mat_sky)
        {
            mat_sky = CoreUtils.CreateEngineMaterial("Repeat/HDRPSky");
        }

        parameters.commandBuffer.BeginSample("Repeat - Render Sky");
        // Drawn with the identity matrix, submesh 0 and shader pass 0, inside a named profiler
        // sample.
        parameters.commandBuffer.DrawMesh(mesh_sky, Matrix4x4.identity, mat_sky, 0, 0);
        parameters.commandBuffer.EndSample("Repeat - Render Sky");
    }
}
