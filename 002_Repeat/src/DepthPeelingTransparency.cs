/*
 * Renders the scene's opaque and transparent layers through a hidden helper camera and composites
 * them back to front using depth peeling. Each frame, OnPreRender draws opaques, then a first
 * transparent layer, then layerCount-1 peeled layers. It blends all layers over the opaque image
 * and queues a command buffer that copies the result and the opaque depth into the real camera
 * before its forward opaque pass. The real camera itself is left drawing only the
 * Transparent_OnTop layer without clearing, so that layer lands on top of the composite.
 * OnPostRender removes the command buffer and frees the final texture, so the two callbacks must
 * run as a pair.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;

[RequireComponent(typeof(Camera))]
public class DepthPeelingTransparency : MonoBehaviour
{
    /// <summary>
    /// One layer comes from the first transparent pass and each further layer from one peel, so 4
    /// gives 1 + 3 peels.
    /// </summary>
    [Range(2, 8)]
    public int layerCount = 4;
    public Shader compositionShader;
    /// <summary>
    /// Created only when missing and kept serialized so an existing helper camera is reused;
    /// OnDestroy destroys its GameObject.
    /// </summary>
    [SerializeField, HideInInspector]
    private Camera targetCamera;
    private Camera sourceCamera;
    private LayerMask initialCullingMask;
    private CameraClearFlags initialClearFlags;

    /// <summary>
    /// Used to clear every color and depth-as-color target: white with zero alpha.
    /// </summary>
    private readonly Color ClearColor = new Color(1f, 1f, 1f, 0f);
    private readonly Color DepthClearColor = Color.white;

    private CommandBuffer compositeCommands;
    private Material blendingMaterial;
    private Material depthCopyMaterial;

    private RenderTexture accumulatedColor;
    private RenderTexture[] depthTextures;

    private RenderTexture opaqueTexture;
    private RenderTexture opaqueDepth;

    private int transparentLayerMask;
    private int transparentOnTopLayerMask;

    void Awake()
    {
        // Both masks are single-layer bit masks, combined and negated when building culling masks
        // below.
        transparentLayerMask = 1 << LayerMask.NameToLayer("TransparentFX");
        transparentOnTopLayerMask = 1 << LayerMask.NameToLayer("Transparent_OnTop");
    }

    void OnEnable()
    {
        compositeCommands = new CommandBuffer();
        compositeCommands.name = "OIT - Blit to screen";

        sourceCamera = GetComponent<Camera>();

        initialCullingMask = sourceCamera.cullingMask;
        initialClearFlags = sourceCamera.clearFlags;

        // From here on the real camera only renders Transparent_OnTop and keeps whatever the
        // command buffer has written, instead of clearing it.
        sourceCamera.cullingMask = transparentOnTopLayerMask;
        sourceCamera.clearFlags = CameraClearFlags.Nothing;

        if (!targetCamera)
        {
            GameObject go = new GameObject("OIT_TransparencyCamera");
            // DontSave keeps the helper camera out of saved scenes; it is disabled so Unity never
            // renders it on its own, only through the Render calls in OnPreRender.
            go.hideFlags = HideFlags.DontSave;
            go.transform.parent = transform;
            go.transform.position = Vector3.zero;
            targetCamera = go.AddComponent<Camera>();

            targetCamera.CopyFrom(sourceCamera);

            targetCamera.enabled = false;
        }

        blendingMaterial = new Material(compositionShader);
        blendingMaterial.hideFlags = HideFlags.DontSave;

        depthCopyMaterial = new Material(Shader.Find("Hidden/BlitCopyDepth"));
        depthCopyMaterial.hideFlags = HideFlags.DontSave;

        // Two depth textures are enough because the peel loop only needs the previous layer's
        // depth while writing the current one.
        depthTextures = new RenderTexture[2];
    }

    void OnDisable()
    {
        if (sourceCamera)
        {
            // Restores what OnEnable overwrote, so disabling the component gives back the camera's
            // normal rendering.
            sourceCamera.cullingMask = initialCullingMask;
            sourceCamera.clearFlags = initialClearFlags;
        }
        if (compositeCommands != null)
        {
            compositeCommands.Release();
            compositeCommands = null;
        }
        if (blendingMaterial)
        {
            DestroyImmediate(blendingMaterial);
        }
        if (depthCopyMaterial)
        {
            DestroyImmediate(depthCopyMaterial);
        }
    }

    void OnDestroy()
    {
        if (targetCamera)
        {
            DestroyImmediate(targetCamera.gameObject);
        }
    }

    void OnValidate()
    {
        // Keeps the shader global at layer 0 outside the peel loop.
        Shader.SetGlobalInt("_DepthPeelingLayer", 0);
    }

    void OnPreRender()
    {
        // The opaque pass and the first transparent pass must see layer 0; the peel loop raises
        // this value afterwards.
        Shader.SetGlobalInt("_DepthPeelingLayer", 0);

        // Only the field of view is synced each frame; the other settings come from the CopyFrom
        // made when the helper camera was created.
        targetCamera.fieldOfView = sourceCamera.fieldOfView;

        var format = RuntimeUtilities.defaultHDRRenderTextureFormat;

        opaqueTexture = RenderTexture.GetTemporary(Screen.width, Screen.height, 24, format, RenderTextureReadWrite.Linear);
        // Takes no depth buffer because it is written as a second color target during the opaque
        // pass and then read as a texture.
        opaqueDepth = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
        depthTextures[0] = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
        depthTextures[1] = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);

        var colorTextures = new RenderTexture[layerCount];

        colorTextures[0] = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, format, RenderTextureReadWrite.Linear);

        RenderBuffer[] colorRBs = new RenderBuffer[2];

        colorRBs[0] = colorTextures[0].colorBuffer;
        colorRBs[1] = depthTextures[0].colorBuffer;

        // Fix for Intel onboard GPU not clearing render textures
        // This is done in case it can help with the bad visual rendering at startup
        var tmp = RenderTexture.active;
        RenderTexture.active = opaqueDepth;
        GL.Clear(false, true, ClearColor);
        RenderTexture.active = colorTextures[0];
        GL.Clear(false, true, ClearColor);
        RenderTexture.active = depthTextures[0];
        GL.Clear(false, true, ClearColor);
        RenderTexture.active = depthTextures[1];
        GL.Clear(false, true, ClearColor);
        RenderTexture.active = tmp;

        // Render opaques
        {
            Shader.EnableKeyword("DEPTH_PEELING_TRANSPARENCY");
            Shader.EnableKeyword("DEPTH_PEELING_OPAQUE");
            // Multiple render targets: color goes to opaqueTexture and the second target to
            // opaqueDepth, with opaqueTexture's own depth buffer for depth testing.
            targetCamera.SetTargetBuffers(new RenderBuffer[] { opaqueTexture.colorBuffer, opaqueDepth.colorBuffer }, opaqueTexture.depthBuffer);
            targetCamera.backgroundColor = sourceCamera.backgroundColor;
            targetCamera.clearFlags = CameraClearFlags.Color;
            // Starts from the camera's original mask and removes both transparent layers, so only
            // opaque geometry is drawn here.
            targetCamera.cullingMask = initialCullingMask.value & ~transparentOnTopLayerMask & ~transparentLayerMask;
            targetCamera.Render();
            Shader.DisableKeyword("DEPTH_PEELING_OPAQUE");

            Shader.SetGlobalTexture("_OpaqueDepth", opaqueDepth);

            // Render transparencies - first layer
            targetCamera.SetTargetBuffers(colorRBs, opaqueTexture.depthBuffer);
            targetCamera.clearFlags = CameraClearFlags.Nothing;
            targetCamera.cullingMask = transparentLayerMask;
            targetCamera.Render();
        }

        Shader.EnableKeyword("DEPTH_PEELING_DO_CLIPPING");

        // Render transparencies - peel depth
        for (int i = 1; i < layerCount; ++i)
        {
            // Each peeled layer gets its own 24-bit depth buffer, cleared below, so the nearest
            // remaining surface wins within that layer.
            colorTextures[i] = RenderTexture.GetTemporary(Screen.width, Screen.height, 24, format, RenderTextureReadWrite.Linear);

            colorRBs[0] = colorTextures[i].colorBuffer;
            // Depth textures ping-pong: layer 1 writes [1] and reads [0] as _PrevDepthTex, layer 2
            // writes [0] and reads [1], and so on.
            colorRBs[1] = depthTextures[i % 2].colorBuffer;

            tmp = RenderTexture.active;
            RenderTexture.active = colorTextures[i];
            GL.Clear(true, true, ClearColor);
            RenderTexture.active = depthTextures[i % 2];
            GL.Clear(false, true, ClearColor);
            RenderTexture.active = tmp;

            targetCamera.SetTargetBuffers(colorRBs, colorTextures[i].depthBuffer);
            targetCamera.clearFlags = CameraClearFlags.Nothing;
            targetCamera.cullingMask = transparentLayerMask;
            Shader.SetGlobalInt("_DepthPeelingLayer", i);
            Shader.SetGlobalTexture("_PrevDepthTex", depthTextures[1 - i % 2]);
            targetCamera.Render();
        }

        Shader.DisableKeyword("DEPTH_PEELING_DO_CLIPPING");
        Shader.DisableKeyword("DEPTH_PEELING_TRANSPARENCY");

        // Composite results
        accumulatedColor = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, format, RenderTextureReadWrite.Linear);
        Graphics.Blit(opaqueTexture, accumulatedColor);

        // Blends from the farthest layer down to layer 0, each time over the running result; every
        // step allocates a new target and releases the old one, leaving the final image in
        // accumulatedColor.
        for (int i = layerCount - 1; i >= 0; --i)
        {
            var tmpColor = RenderTexture.GetTemporary(Screen.width, Screen.height, 0, format, RenderTextureReadWrite.Linear);
            blendingMaterial.SetTexture("_LayerTex", colorTextures[i]);
            Graphics.Blit(accumulatedColor, tmpColor, blendingMaterial, 1);
            RenderTexture.ReleaseTemporary(accumulatedColor);
            accumulatedColor = tmpColor;
        }

        // Copy opaque depth
        compositeCommands.Clear();
        // Opaque depth goes into the camera depth first, so the Transparent_OnTop objects the real
        // camera draws later are depth-tested against the opaque scene.
        compositeCommands.Blit(opaqueTexture.depthBuffer, BuiltinRenderTextureType.Depth, depthCopyMaterial);

        // Copy transparent color
        compositeCommands.BlitFullscreenTriangle(accumulatedColor, BuiltinRenderTextureType.CameraTarget);

        Shader.SetGlobalTexture("_DepthPeel_Depth", opaqueDepth);

        // Attached just for this frame; OnPostRender removes it again, otherwise a second copy
        // would be added the next frame.
        Camera.current.AddCommandBuffer(CameraEvent.BeforeForwardOpaque, compositeCommands);

        RenderTexture.ReleaseTemporary(opaqueTexture);
        RenderTexture.ReleaseTemporary(opaqueDepth);
        RenderTexture.ReleaseTemporary(depthTextures[0]);
        RenderTexture.ReleaseTemporary(depthTextures[1]);
        for (int i = 0; i < layerCount; ++i)
        {
            RenderTexture.ReleaseTemporary(colorTextures[i]);
        }
    }

    void OnPostRender()
    {
        Camera.current.RemoveCommandBuffer(CameraEvent.BeforeForwardOpaque, compositeCommands);
        // accumulatedColor is released here rather than in OnPreRender because the command buffer
        // reads it during the camera's render.
        RenderTexture.ReleaseTemporary(accumulatedColor);
    }
}
