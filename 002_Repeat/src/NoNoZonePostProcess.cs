/*
 * Settings for the NoNoZone post effect, drawn before the stack by NoNoZoneEffectRenderer;
 * depthTesting reaches the shader as 0 or 1.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

[Serializable]
[PostProcess(typeof(NoNoZoneEffectRenderer), PostProcessEvent.BeforeStack, "Game/NoNoZone")]
public class NoNoZonePostProcess : PostProcessEffectSettings
{
    [Tooltip("Enable DepthTesting on the effect.")]
    public BoolParameter depthTesting = new BoolParameter { value = false };
}
