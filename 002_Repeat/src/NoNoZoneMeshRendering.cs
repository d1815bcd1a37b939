/*
 * Draws every registered mesh through a camera command buffer that runs after image effects, and
 * hides that mesh's own renderer. An extra copy is drawn for each looped instance the loop
 * renderer reports.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

[RequireComponent(typeof(Camera))]
public class NoNoZoneMeshRendering : MonoBehaviour
{
    public struct RenderInfo
    {
        public MeshRenderer renderer;
        public Mesh mesh;
        public Material material;
        public Transform transform;
        public LoopTransformOverrideBase transformOverride;
    }

    /// <summary>
    /// Static registry keyed by renderer, so each renderer appears at most once.
    /// </summary>
    public static Dictionary<MeshRenderer, RenderInfo> Renderers = new Dictionary<MeshRenderer, RenderInfo>();

    private CommandBuffer commandBuffer;

    private Camera camera;

    private LoopRenderer loopRenderer;

    private void OnEnable()
    {
        camera = GetComponent<Camera>();
        loopRenderer = FindObjectOfType<LoopRenderer>();

        commandBuffer = new CommandBuffer();
        commandBuffer.name = ("NoNoZone - Mesh Rendering");
        camera.AddCommandBuffer(CameraEvent.AfterImageEffects, commandBuffer);
    }
    private void OnDisable()
    {
        camera.RemoveCommandBuffer(CameraEvent.AfterImageEffects, commandBuffer);
        commandBuffer.Release();
    }

    private void LateUpdate()
    {
        // Cleared each frame so draws do not pile up across frames.
        commandBuffer.Clear();

        foreach (var info in Renderers.Values)
        {
            info.renderer.enabled = false;

            commandBuffer.DrawMesh(info.mesh, info.transform.localToWorldMatrix, info.material);

            // The info struct is passed as object data and unboxed in RenderLoopedInstances, which
            // draws the same mesh and material at each matrix it receives.
            loopRenderer.RenderLoopedInstnaces(RenderLoopedInstances, info, info.transform.localToWorldMatrix, info.renderer.bounds, info.transformOverride);
        }
    }

    private void RenderLoopedInstances(Matrix4x4 matrix, object data)
    {
        var info = (RenderInfo)data;
        commandBuffer.DrawMesh(info.mesh, matrix, info.material);
    }
}
