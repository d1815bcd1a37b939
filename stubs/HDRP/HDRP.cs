// Stand-in for Unity's High Definition Render Pipeline package: components and volume overrides keep their values; passes, skies and post effects are run by nobody and draw into CommandBuffer lists.
using System;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering.HighDefinition
{
    public interface IPostProcessComponent { bool IsActive(); }

    public enum CustomPostProcessInjectionPoint { AfterOpaqueAndSky = 0, BeforeTAA = 3, BeforePostProcess = 1, AfterPostProcess = 2 }

    public sealed class HDRenderPipelineAsset : ScriptableObject { }
    public sealed class HDCamera { public Camera camera { get; set; } }
    public sealed class HDAdditionalReflectionData : MonoBehaviour { }

    public sealed class HDAdditionalCameraData : MonoBehaviour
    {
        public enum BufferAccessType { Depth = 1, Normal = 2, Color = 4 }
        readonly System.Collections.Generic.Dictionary<BufferAccessType, RTHandle> buffers = new();
        public RTHandle GetGraphicsBuffer(BufferAccessType type)
        {
            if (!buffers.TryGetValue(type, out var h)) buffers[type] = h = RTHandles.Alloc(Vector2.one, name: type.ToString());
            return h;
        }
    }

    public sealed class HDAdditionalLightData : MonoBehaviour
    {
        float _intensity = 1;
        public int shadowMapRequests { get; private set; }
        public int valueUpdates { get; private set; }
        public bool affectsVolumetric { get; set; } = true;
        public float range { get; set; } = 10;
        public float shapeRadius { get; set; }
        public float volumetricDimmer { get; set; } = 1;
        public float volumetricShadowDimmer { get; set; } = 1;
        // Like HDRP, the intensity is also the Light's.
        public float intensity { get => _intensity; set { _intensity = value; var l = GetComponent<Light>(); if (l) l.intensity = value; } }
        public void SetIntensity(float value) => intensity = value;
        /// <summary>
        /// Only counts requests in this stub, whereas HDRP renders the light's shadow map.
        /// </summary>
        public void RequestShadowMapRendering() => shadowMapRequests++;
        /// <summary>
        /// Only counts calls; nothing is pushed to any renderer.
        /// </summary>
        public void UpdateAllLightValues() => valueUpdates++;
    }

    public sealed class DecalProjector : MonoBehaviour
    {
        public Material material { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public float fadeFactor { get; set; } = 1;
    }

    [Serializable]
    public struct LocalVolumetricFogArtistParameters
    {
        public Color albedo;
        public float meanFreePath;
        public Vector3 size;
    }

    public sealed class LocalVolumetricFog : MonoBehaviour
    {
        public LocalVolumetricFogArtistParameters parameters = new() { albedo = Color.white, meanFreePath = 1, size = Vector3.one };
    }

    public sealed class MotionBlur : VolumeComponent { }
    public sealed class ColorAdjustments : VolumeComponent { public ClampedFloatParameter contrast = new ClampedFloatParameter(0, -100, 100); }
    public sealed class Exposure : VolumeComponent { public FloatParameter fixedExposure = new FloatParameter(0); }

    public abstract class CustomPostProcessVolumeComponent : VolumeComponent
    {
        public virtual CustomPostProcessInjectionPoint injectionPoint => CustomPostProcessInjectionPoint.AfterPostProcess;
        public virtual void Setup() { }
        public abstract void Render(CommandBuffer cmd, HDCamera camera, RTHandle source, RTHandle destination);
        public virtual void Cleanup() { }
    }

    public struct CustomPassContext
    {
        public ScriptableRenderContext renderContext;
        public CommandBuffer cmd;
        public HDCamera hdCamera;
        public CullingResults cullingResults;
    }

    public abstract class CustomPass
    {
        public enum RenderQueueType { OpaqueNoAlphaTest = 0, OpaqueAlphaTest = 1, AllOpaque = 2, AfterPostProcessOpaque = 3, PreRefraction = 4, Transparent = 5, LowTransparent = 6, AllTransparent = 7, All = 9 }
        public string name = "Custom Pass";
        public bool enabled = true;
        protected virtual bool executeInSceneView => false;
        protected virtual void Setup(ScriptableRenderContext renderContext, CommandBuffer cmd) { }
        protected virtual void Execute(CustomPassContext ctx) { }
        protected virtual void Cleanup() { }
        // What HDRP does with the pass each frame, for a host or a test to drive.
        public void RunSetup(CommandBuffer cmd) => Setup(default, cmd);
        /// <summary>
        /// The context carries only cmd, while renderContext, hdCamera and cullingResults stay
        /// default, whereas HDRP fills all of them.
        /// </summary>
        public void RunExecute(CommandBuffer cmd) => Execute(new CustomPassContext { cmd = cmd });
    }

    public class CustomPassVolume : MonoBehaviour
    {
        public bool isGlobal = true;
    }

    public static class CustomPassUtils
    {
        /// <summary>
        /// Only passes the call's name and arguments to cmd.Record, and does nothing when cmd is
        /// null; HDRP renders the camera's depth into the target.
        /// </summary>
        public static void RenderDepthFromCamera(in CustomPassContext ctx, Camera view, RenderTexture targetRenderTexture, ClearFlag clearFlag, int layerMask, CustomPass.RenderQueueType renderQueueFilter = CustomPass.RenderQueueType.AllOpaque, RenderStateBlock overrideRenderState = default)
            => ctx.cmd?.Record(nameof(RenderDepthFromCamera), view, targetRenderTexture, clearFlag, layerMask, renderQueueFilter);
    }

    public static class HDUtils
    {
        /// <summary>
        /// Blit and full-screen draw only pass their name and arguments to cmd.Record; no pixels
        /// are copied or drawn, unlike HDRP.
        /// </summary>
        public static void BlitCameraTexture(CommandBuffer cmd, RTHandle source, RTHandle destination) => cmd.Record(nameof(BlitCameraTexture), source, destination);
        public static void DrawFullScreen(CommandBuffer cmd, Material material, RTHandle colorBuffer) => cmd.Record(nameof(DrawFullScreen), material, colorBuffer);
    }

    public class BuiltinSkyParameters { public CommandBuffer commandBuffer; public HDCamera hdCamera; }

    public abstract class SkySettings : VolumeComponent
    {
        public abstract Type GetSkyRendererType();
    }

    public abstract class SkyRenderer
    {
        public abstract void Build();
        public abstract void Cleanup();
        protected virtual bool Update(BuiltinSkyParameters builtinParams) => false;
        public abstract void RenderSky(BuiltinSkyParameters builtinParams, bool renderForCubemap, bool renderSunDisk);
        // What HDRP does with the sky each frame, for a host or a test to drive.
        public bool DoUpdate(BuiltinSkyParameters p) => Update(p);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SkyUniqueID : Attribute
    {
        public readonly int uniqueID;
        public SkyUniqueID(int uniqueID) => this.uniqueID = uniqueID;
    }
}
