// Stand-in for the Scriptable Render Pipeline core package (volumes and parameters, RTHandles, CoreUtils): parameters and weights keep their values; nothing is rendered.
using System;
using System.Collections.Generic;
using UnityEngine.Experimental.Rendering;

namespace UnityEngine.Rendering
{
    [Flags] public enum ClearFlag { None = 0, Color = 1, Depth = 2, Stencil = 4, DepthStencil = 6, ColorStencil = 5, All = 7 }

    public class DebugUI { }

    public abstract class VolumeParameter
    {
        public bool overrideState { get; set; }
    }

    public class VolumeParameter<T> : VolumeParameter
    {
        protected T m_Value;
        public virtual T value { get => m_Value; set => m_Value = value; }
        public VolumeParameter(T value = default, bool overrideState = false) { m_Value = value; this.overrideState = overrideState; }
        public void Override(T x) { overrideState = true; value = x; }
        public static implicit operator T(VolumeParameter<T> p) => p.value;
    }

    public class BoolParameter : VolumeParameter<bool> { public BoolParameter(bool value, bool overrideState = false) : base(value, overrideState) { } }
    public class FloatParameter : VolumeParameter<float> { public FloatParameter(float value, bool overrideState = false) : base(value, overrideState) { } }
    public class ClampedFloatParameter : FloatParameter
    {
        public float min, max;
        public ClampedFloatParameter(float value, float min, float max, bool overrideState = false) : base(value, overrideState) { this.min = min; this.max = max; }
        public override float value { get => m_Value; set => m_Value = Mathf.Clamp(value, min, max); }
    }

    public class VolumeComponent : ScriptableObject
    {
        public bool active = true;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class VolumeComponentMenuAttribute : Attribute
    {
        public readonly string menu;
        public VolumeComponentMenuAttribute(string menu) => this.menu = menu;
    }

    public sealed class VolumeProfile : ScriptableObject
    {
        public List<VolumeComponent> components = new();
        /// <summary>
        /// In this stub the overrides flag is ignored and a second component of the same type is
        /// simply added. The SRP core package instead throws when the type is already present, and
        /// with overrides true it sets every parameter's override state.
        /// </summary>
        public T Add<T>(bool overrides = false) where T : VolumeComponent
        {
            var c = CreateInstance<T>(); components.Add(c); return c;
        }
        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            foreach (var c in components) if (c is T t) { component = t; return true; }
            component = null; return false;
        }
        public bool Has<T>() where T : VolumeComponent => TryGet<T>(out _);
    }

    public class Volume : MonoBehaviour
    {
        public bool isGlobal = true;
        public float priority;
        public float weight = 1;
        public VolumeProfile sharedProfile;
        /// <summary>
        /// Here profile is the shared profile itself, so edits reach every volume using it, whereas
        /// SRP core's Volume returns an instanced copy on first read.
        /// </summary>
        public VolumeProfile profile { get => sharedProfile; set => sharedProfile = value; }
    }

    public class RTHandle
    {
        public string name { get; internal set; }
        public RenderTexture rt { get; internal set; }
        public Vector2 scaleFactor { get; internal set; }
        public static implicit operator RenderTargetIdentifier(RTHandle h) => new RenderTargetIdentifier { target = h };
        public static implicit operator Texture(RTHandle h) => h?.rt;
        public static implicit operator RenderTexture(RTHandle h) => h?.rt;
    }

    public static class RTHandles
    {
        public static RTHandle Alloc(Vector2 scaleFactor, int slices = 1, TextureDimension dimension = TextureDimension.Tex2D, GraphicsFormat colorFormat = GraphicsFormat.R8G8B8A8_UNorm, bool useDynamicScale = false, string name = "")
            => new RTHandle { name = name, scaleFactor = scaleFactor, rt = new RenderTexture((int)(Screen.width * scaleFactor.x), (int)(Screen.height * scaleFactor.y), 0) { name = name } };
        public static RTHandle Alloc(RenderTexture tex) => new RTHandle { name = tex.name, rt = tex, scaleFactor = Vector2.one };
        /// <summary>
        /// This stub only drops the texture reference, whereas SRP core's Release also frees the
        /// render texture.
        /// </summary>
        public static void Release(RTHandle h) { if (h != null) h.rt = null; }
    }

    public static class TextureXR
    {
        public static int slices => 1;
        public static TextureDimension dimension => TextureDimension.Tex2D;
    }

    public static class CoreUtils
    {
        public static Material CreateEngineMaterial(string shaderPath) => new Material(Shader.Find(shaderPath)) { hideFlags = HideFlags.HideAndDontSave };
        public static Material CreateEngineMaterial(Shader shader) => new Material(shader) { hideFlags = HideFlags.HideAndDontSave };
        public static void Destroy(Object obj) { if (obj != null) Object.Destroy(obj); }
        // An axis-aligned box from min to max: 8 corners, 12 triangles.
        public static Mesh CreateCubeMesh(Vector3 min, Vector3 max)
        {
            var m = new Mesh();
            var v = new Vector3[8];
            for (int i = 0; i < 8; i++) v[i] = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
            m.vertices = v;
            m.triangles = new[] { 0, 2, 1, 1, 2, 3, 4, 5, 6, 5, 7, 6, 0, 1, 4, 1, 5, 4, 2, 6, 3, 3, 6, 7, 0, 4, 2, 2, 4, 6, 1, 3, 5, 3, 7, 5 };
            return m;
        }
    }
}
