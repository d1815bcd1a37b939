/*
 * Custom HDRP post-process volume component that runs after the built-in post-processing and is
 * active while its enabled parameter is true. Setup builds its material and Cleanup destroys it.
 */
using System;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine;


[Serializable, VolumeComponentMenu("Post-processsing/Repeat/Screenshot")]
public class ScreenshotEffect : CustomPostProcessVolumeComponent, IPostProcessComponent
{
    Material material;
    public BoolParameter enabled = new BoolParameter(true);

    public override CustomPostProcessInjectionPoint injectionPoint => CustomPostProcessInjectionPoint.AfterPostProcess;

    public bool IsActive() => enabled.value;

    public override void Setup()
    {
        base.Setup();

        material = CoreUtils.CreateEngineMaterial("Hidden/Shader/ScreenshotEffect");

        // This is a global shader value rather than a per-material one, so any shader that reads
        // _ScreenshotEffectStart sees -9999 from setup onward.
        Shader.SetGlobalFloat("_ScreenshotEffectStart", -9999);
    }

    public override void Render(CommandBuffer cmd, HDCamera camera, RTHandle source, RTHandle target)
    {
    }

    public override void Cleanup()
    {
        base.Cleanup();
        CoreUtils.Destroy(material);
    }
}
