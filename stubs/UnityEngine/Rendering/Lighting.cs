// Stand-in for Unity's lights, probes, lightmaps and render/quality settings: values are kept and read back, no lighting is computed.
using System;
using Unity.Collections;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    public enum LightProbeUsage { Off = 0, BlendProbes = 1, UseProxyVolume = 2, CustomProvided = 4 }

    // Spherical-harmonics probe: 3 colour channels x 9 coefficients.
    public unsafe struct SphericalHarmonicsL2
    {
        fixed float c[27];
        public float this[int rgb, int coefficient] { get => c[rgb * 9 + coefficient]; set => c[rgb * 9 + coefficient] = value; }
    }

    // No probes are baked: every position gets an empty probe and no occlusion.
    public struct LightProbesQuery : IDisposable
    {
        public LightProbesQuery(Allocator allocator) { }
        public void CalculateInterpolatedLightAndOcclusionProbes(NativeArray<Vector3> positions, NativeArray<int> tetrahedronIndices, NativeArray<SphericalHarmonicsL2> lightProbes, NativeArray<Vector4> occlusionProbes)
        {
            for (int i = 0; i < positions.Length; i++) { tetrahedronIndices[i] = -1; lightProbes[i] = default; occlusionProbes[i] = Vector4.one; }
        }
        public void Dispose() { }
    }
}

namespace UnityEngine
{
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public enum LightRenderMode { Auto = 0, ForcePixel = 1, ForceVertex = 2 }
    public enum LightShadowResolution { FromQualitySettings = -1, Low = 0, Medium = 1, High = 2, VeryHigh = 3 }
    public enum ShadowResolution { Low = 0, Medium = 1, High = 2, VeryHigh = 3 }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1;
        public float range { get; set; } = 10;
        public float spotAngle { get; set; } = 30;
        public LightRenderMode renderMode { get; set; }
        public LightShadowResolution shadowResolution { get; set; } = LightShadowResolution.FromQualitySettings;
        public LightShadows shadows { get; set; }
    }

    public sealed class ReflectionProbe : Behaviour
    {
        public static Vector4 defaultTextureHDRDecodeValues => new Vector4(1, 1, 0, 0);
    }

    public sealed class LightProbes : Object
    {
        public static event Action tetrahedralizationCompleted;
        // There is no probe data to rebuild: completes at once.
        public static void Tetrahedralize() => tetrahedralizationCompleted?.Invoke();
        public static void CalculateInterpolatedLightAndOcclusionProbes(Vector3[] positions, SphericalHarmonicsL2[] lightProbes, Vector4[] occlusionProbes)
        {
            // Each position gets a zero probe and full occlusion whatever lights or probes the
            // scene holds, while Unity interpolates the baked probes at each position.
            for (int i = 0; i < positions.Length; i++) { lightProbes[i] = default; if (occlusionProbes != null) occlusionProbes[i] = Vector4.one; }
        }
        internal static void Reset() => tetrahedralizationCompleted = null;
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
        public Texture2D lightmapDir { get; set; }
        public Texture2D shadowMask { get; set; }
    }

    public sealed class LightmapSettings : Object
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    public sealed class RenderSettings : Object
    {
        public static bool fog { get; set; }
        public static float fogDensity { get; set; } = 0.01f;
        public static Color fogColor { get; set; } = Color.gray;
        internal static void Reset() { fog = false; fogDensity = 0.01f; fogColor = Color.gray; }
    }

    public sealed class QualitySettings : Object
    {
        // Unity's default levels; a host may set the project's own.
        public static string[] names { get; set; } = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
        static int level = -1;
        /// <summary>
        /// Until SetQualityLevel is called, this gives the last entry of names, while Unity reports
        /// the level the project has selected.
        /// </summary>
        public static int GetQualityLevel() => level < 0 ? names.Length - 1 : level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => level = Mathf.Clamp(index, 0, names.Length - 1);
        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.High;
        internal static void Reset() { level = -1; vSyncCount = 1; antiAliasing = 0; shadowResolution = ShadowResolution.High; }
    }
}
