// Stand-in for Unity's Post-processing Stack v2: effect settings and volume weights keep their values; effects render nothing (blits are recorded on the CommandBuffer).
using System;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering.PostProcessing
{
    public enum PostProcessEvent { BeforeTransparent = 0, BeforeStack = 1, AfterStack = 2 }

    public abstract class ParameterOverride { public bool overrideState; }
    [Serializable]
    public class ParameterOverride<T> : ParameterOverride
    {
        public T value;
        public void Override(T x) { overrideState = true; value = x; }
        public static implicit operator T(ParameterOverride<T> p) => p.value;
    }
    [Serializable] public sealed class FloatParameter : ParameterOverride<float> { }
    [Serializable] public sealed class BoolParameter : ParameterOverride<bool> { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PostProcessAttribute : Attribute
    {
        public readonly Type renderer; public readonly PostProcessEvent eventType; public readonly string menuItem; public readonly bool allowInSceneView;
        public PostProcessAttribute(Type renderer, PostProcessEvent eventType, string menuItem, bool allowInSceneView = true)
        { this.renderer = renderer; this.eventType = eventType; this.menuItem = menuItem; this.allowInSceneView = allowInSceneView; }
    }

    [Serializable]
    public class PostProcessEffectSettings : ScriptableObject
    {
        public bool active = true;
        public BoolParameter enabled = new BoolParameter { value = false };
    }

    public abstract class PostProcessEffectRenderer
    {
        public virtual void Init() { }
        public virtual void Release() { }
        public abstract void Render(PostProcessRenderContext context);
    }

    public abstract class PostProcessEffectRenderer<T> : PostProcessEffectRenderer where T : PostProcessEffectSettings
    {
        public T settings { get; internal set; }
        // What the stack does: pairs the renderer with its settings.
        public void SetSettings(T s) => settings = s;
    }

    public sealed class PropertySheet
    {
        public MaterialPropertyBlock properties { get; } = new MaterialPropertyBlock();
        public Material material { get; internal set; }
    }

    public sealed class PropertySheetFactory
    {
        readonly System.Collections.Generic.Dictionary<Shader, PropertySheet> sheets = new();
        public PropertySheet Get(Shader shader)
        {
            if (!sheets.TryGetValue(shader, out var s)) sheets[shader] = s = new PropertySheet { material = new Material(shader) };
            return s;
        }
    }

    public sealed class PostProcessRenderContext
    {
        public CommandBuffer command { get; set; } = new CommandBuffer();
        public RenderTargetIdentifier source { get; set; }
        public RenderTargetIdentifier destination { get; set; }
        public PropertySheetFactory propertySheets { get; } = new PropertySheetFactory();
        public Camera camera { get; set; }
    }

    /// <summary>
    /// This volume only holds its values, whereas Post-processing v2's volume registers with the
    /// PostProcessManager and blends its profile into cameras by weight and priority.
    /// </summary>
    public sealed class PostProcessVolume : MonoBehaviour
    {
        public bool isGlobal;
        public float weight = 1;
        public float priority;
    }

    public static class RuntimeUtilities
    {
        public static RenderTextureFormat defaultHDRRenderTextureFormat => RenderTextureFormat.DefaultHDR;
        /// <summary>
        /// These blits draw nothing and only record their arguments on the command buffer, whereas
        /// Post-processing v2 draws a full-screen triangle into the destination.
        /// </summary>
        public static void BlitFullscreenTriangle(this CommandBuffer cmd, RenderTargetIdentifier source, RenderTargetIdentifier destination, bool clear = false)
            => cmd.Record(nameof(BlitFullscreenTriangle), source, destination);
        public static void BlitFullscreenTriangle(this CommandBuffer cmd, RenderTargetIdentifier source, RenderTargetIdentifier destination, PropertySheet propertySheet, int pass, bool clear = false)
        {
            var block = new MaterialPropertyBlock(); block.props.CopyFrom(propertySheet.properties.props);
            cmd.Record(nameof(BlitFullscreenTriangle), source, destination, propertySheet.material, pass, block);
        }
        public static void BlitFullscreenTriangle(this CommandBuffer cmd, RenderTargetIdentifier source, RenderTargetIdentifier destination, PropertySheet propertySheet)
            => BlitFullscreenTriangle(cmd, source, destination, propertySheet, 0);
    }
}
