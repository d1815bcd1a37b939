/*
 * Registers the Repeat sky under a unique ID in the volume menu and binds it to RepeatSkyRenderer.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

[SkyUniqueID(REPEAT_SKY_UNIQUE_ID)]
[VolumeComponentMenu("Sky/Repeat Sky")]
public class RepeatSkySettings : SkySettings
{
    const int REPEAT_SKY_UNIQUE_ID = 20382391;

    public override System.Type GetSkyRendererType()
    {
        return typeof(RepeatSkyRenderer);
    }

    public override int GetHashCode()
    {
        // Folding the global wall color into the hash means that changing the color changes the
        // settings' hash.
        return base.GetHashCode() * 23 + 227 + Shader.GetGlobalColor("_RepeatWallColor").GetHashCode();
    }
}
