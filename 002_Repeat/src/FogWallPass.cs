/*
 * Custom pass that draws the six faces of a box from the origin to the global _RepeatCubeSize,
 * using pass 2 of the Repeat/HDRPSky shader. Setup builds one unit quad in the XY plane, and every
 * face is that quad scaled, rotated and moved into place. Before each pair of opposite faces the
 * pass sets _RepeatWallDirection to that pair's axis. Nothing is drawn while a portal warp effect
 * is active.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class FogWallPass : CustomPass
{
    Mesh mesh_sky, mesh_plane;
    Material mat_sky;
    
	protected override void Setup(ScriptableRenderContext renderContext, CommandBuffer cmd)
	{
        base.Setup(renderContext, cmd);

        var extent = UnityEngine.Vector3.one * 500;
        mesh_sky = CoreUtils.CreateCubeMesh(-extent, extent);

        mat_sky = CoreUtils.CreateEngineMaterial("Repeat/HDRPSky");

        // Quad corners run from (0,0,0) to (1,1,0), so scaling by the cube size stretches the quad
        // over a whole face. DontSaveInEditor keeps the mesh out of saved scenes.
        mesh_plane = new Mesh();
        mesh_plane.hideFlags |= HideFlags.DontSaveInEditor;
        mesh_plane.SetVertices(new[]
        {
            UnityEngine.Vector3.zero,
            UnityEngine.Vector3.right,
            UnityEngine.Vector3.up,
            UnityEngine.Vector3.right + UnityEngine.Vector3.up,
        });
        mesh_plane.SetIndices(new[]
        {
            0, 2, 3,
            3, 1, 0
        }, MeshTopology.Triangles, 0);
        // Uploading with markNoLongerReadable drops the CPU copy, so the mesh cannot be edited
        // after this.
        mesh_plane.UploadMeshData(markNoLongerReadable: true);
    }

	protected override void Execute(CustomPassContext ctx)
    {
        base.Execute(ctx);

        if(Portal.IsInWarpEffect)
        {
            return;
        }

        ctx.cmd.BeginSample("Repeat - Render FogWall");
        // Read from global shader state, so the value must be set before this pass runs.
        UnityEngine.Vector4 repeatCubeSize = UnityEngine.Shader.GetGlobalVector("_RepeatCubeSize");

        ctx.cmd.SetGlobalVector("_RepeatWallDirection", UnityEngine.Vector3.forward);
        ctx.cmd.DrawMesh(mesh_plane, UnityEngine.Matrix4x4.Scale(repeatCubeSize), mat_sky, 0, 2);
        ctx.cmd.DrawMesh(mesh_plane, UnityEngine.Matrix4x4.Translate(UnityEngine.Vector3.Scale(repeatCubeSize, UnityEngine.Vector3.forward)) * UnityEngine.Matrix4x4.Scale(repeatCubeSize), mat_sky, 0, 2);

        // Rotating 90° about Y turns the quad to span Z at x = 0. Scaling then gives z from 0 to
        // -size.z, and translating by size.z moves it back to 0..size.z. The second draw also
        // shifts by size.x to make the far side.
        ctx.cmd.SetGlobalVector("_RepeatWallDirection", UnityEngine.Vector3.right);
        ctx.cmd.DrawMesh(
            mesh_plane, 
            UnityEngine.Matrix4x4.Translate(UnityEngine.Vector3.Scale(repeatCubeSize, UnityEngine.Vector3.forward)) 
                * UnityEngine.Matrix4x4.Scale(repeatCubeSize)
                * UnityEngine.Matrix4x4.Rotate(UnityEngine.Quaternion.Euler(0, 90, 0)), 
            mat_sky, 
            0, 
            2);
        ctx.cmd.DrawMesh(
            mesh_plane, 
            UnityEngine.Matrix4x4.Translate(UnityEngine.Vector3.Scale(repeatCubeSize, UnityEngine.Vector3.forward + UnityEngine.Vector3.right)) 
                * UnityEngine.Matrix4x4.Scale(repeatCubeSize) 
                * UnityEngine.Matrix4x4.Rotate(UnityEngine.Quaternion.Euler(0, 90, 0)), 
            mat_sky, 
            0, 
            2);

        ctx.cmd.SetGlobalVector("_RepeatWallDirection", UnityEngine.Vector3.up);
        // Rotating 90° about X lays the quad flat in the XZ plane as the face at y = 0; the next
        // draw lifts a copy to y = size.y.
        ctx.cmd.DrawMesh(mesh_plane, UnityEngine.Matrix4x4.Scale(repeatCubeSize) * UnityEngine.Matrix4x4.Rotate(UnityEngine.Quaternion.Euler(90, 0, 0)), mat_sky, 0, 2);
        ctx.cmd.DrawMesh(
            mesh_plane, 
            UnityEngine.Matrix4x4.Translate(UnityEngine.Vector3.Scale(repeatCubeSize, UnityEngine.Vector3.up)) 
                * UnityEngine.Matrix4x4.Scale(repeatCubeSize) 
                * UnityEngine.Matrix4x4.Rotate(UnityEngine.Quaternion.Euler(90, 0, 0)), 
            mat_sky, 
            0, 
            2);

        ctx.cmd.EndSample("Repeat - Render FogWall");
    }

    /// <summary>
    /// Frees the material and both meshes made in Setup.
    /// </summary>
    protected override void Cleanup()
    {
        base.Cleanup();

        CoreUtils.Destroy(mat_sky);
        CoreUtils.Destroy(mesh_sky);
        CoreUtils.Destroy(mesh_plane);
    }
}
