using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

// serialize attribute is mandatory
[Serializable]
// don't forget to add this one as well or it won't appear
[PostProcess(typeof(InvertRenderer), PostProcessEvent.AfterStack, "Game/Invert", true)]
// dont forget to inherit from the right class
public class Invert : PostProcessEffectSettings
{
    [Range(0f, 1f), Tooltip("Intensity of inversion.")]
    public FloatParameter intensity = new FloatParameter { value = 0f };
}

public class InvertRenderer : PostProcessEffectRenderer<Invert>
{
    // the OnRenderImage equivalent here is 'Render'
    public override void Render(PostProcessRenderContext context)
    {
        var sheet = context.propertySheets.Get(Shader.Find("Hidden/PostProcess/Invert"));
        sheet.properties.SetFloat("_Intensity", settings.intensity);
        RuntimeUtilities.BlitFullscreenTriangle(context.command, context.source, context.destination, sheet, 0);
    }
}
