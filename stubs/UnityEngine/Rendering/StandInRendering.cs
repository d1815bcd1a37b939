// Stand-in driver hook: clears the graphics stand-in's static state (draw lists, globals, settings) on StandIn.Reset.
namespace UnityEngine
{
    public static partial class StandIn
    {
        static partial void ResetRendering()
        {
            Graphics.Reset(); Shader.Reset(); LightProbes.Reset(); RenderSettings.Reset(); QualitySettings.Reset();
            Rendering.BatchRendererGroup.Reset();
            RenderTexture.active = null; LightmapSettings.lightmaps = new LightmapData[0];
        }
    }
}
