/*
 * Each frame, bakes the skinned mesh's current pose into a private copy. It then asks the scene's
 * LoopRenderer to call back once per offset matrix, drawing that copy with the renderer's material
 * and property block.
 */
using UnityEngine;

[RequireComponent(typeof(SkinnedMeshRenderer))]
[ExecuteAlways]
public class SkinnedMeshLoopRenderer : MonoBehaviour
{
    private SkinnedMeshRenderer targetRenderer;
    private LoopRenderer       loopRenderer;       // The LoopRenderer to report to
    private Mesh               cachedMesh;         // The baked mesh for rendering
    private MaterialPropertyBlock propertyBlock;    // Cached material property block to avoid GC

    void OnEnable()
    {
        loopRenderer   = FindObjectOfType<LoopRenderer>();
        targetRenderer = GetComponent<SkinnedMeshRenderer>();
        // A private copy lets BakeMesh write each pose without overwriting the shared mesh asset.
        cachedMesh     = Instantiate(targetRenderer.sharedMesh);
        propertyBlock  = new MaterialPropertyBlock();
    }

    void OnDisable()
    {
        if (cachedMesh)
        {
            if (Application.isPlaying)
            {
                Destroy(cachedMesh);
            }
            else
            {
                // ExecuteAlways runs this in edit mode too, where Destroy is not allowed, so the
                // copy is freed immediately there.
                DestroyImmediate(cachedMesh);
            }
            cachedMesh = null;
        }
    }

    void LateUpdate()
    {
        // If no LoopRenderer was found when the component was enabled, nothing is drawn.
        if (!loopRenderer)
        {
            return;
        }

        targetRenderer.BakeMesh(cachedMesh);
        targetRenderer.GetPropertyBlock(propertyBlock);

        loopRenderer.RenderLoopedInstnaces(RenderInLoop, null, transform.localToWorldMatrix, targetRenderer.bounds, null);
    }

    private void RenderInLoop(Matrix4x4 offset, object data)
    {
        // Draws only submesh 0 with the shared material.
        Graphics.DrawMesh(cachedMesh, 
            offset,
            targetRenderer.sharedMaterial, 
            0, 
            null, 
            0, 
            propertyBlock, 
            targetRenderer.shadowCastingMode, 
            targetRenderer.receiveShadows, 
            transform, 
            true);
    }
}
