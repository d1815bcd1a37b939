/*
 * HDRP post-process that applies the Repeat/NoNoZoneEffect material once for each NoNoZoneEffect
 * instance. It ping-pongs between two screen buffers so that each pass reads the result of the one
 * before. It is active only while at least one instance exists and the enabled parameter is on,
 * and it runs before TAA. During a portal warp it copies the frame through unchanged. Inside a
 * loop, each zone is also drawn at repeated copies along the loop direction.
 */
using System;

using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.Serialization;

[Serializable, VolumeComponentMenu("Post-processsing/Repeat/NoNoZone")]
public class NoNoZonePostProcessHDRP : CustomPostProcessVolumeComponent, IPostProcessComponent
{
	public BoolParameter enabled = new BoolParameter(true);
	int TempRT_ID = Shader.PropertyToID("TempRT_NoNoZone");

    public override CustomPostProcessInjectionPoint injectionPoint => CustomPostProcessInjectionPoint.BeforeTAA;

    private const float CullingDistance = 10f;

    Material material;
    PlayerController player;

    RTHandle blitBuffer1;
    RTHandle blitBuffer2;

    public bool IsActive()
    {
        if (NoNoZoneEffect.Instances == null || NoNoZoneEffect.Instances.Count < 1)
        {
            return false;
        }
        return enabled.value;
    }

    /// <summary>
    /// Buffers are the full camera size and scale with dynamic resolution; Cleanup releases them.
    /// </summary>
    public override void Setup()
    {
        base.Setup();

        material = CoreUtils.CreateEngineMaterial("Repeat/NoNoZoneEffect");

        player = GameObject.FindObjectOfType<PlayerController>();

        blitBuffer1 = RTHandles.Alloc(
            scaleFactor: Vector2.one,
            slices: TextureXR.slices, dimension: TextureXR.dimension,
            colorFormat: UnityEngine.Experimental.Rendering.GraphicsFormat.B10G11R11_UFloatPack32,
            useDynamicScale: true, name: "Blit buffer 1");

        blitBuffer2 = RTHandles.Alloc(
            scaleFactor: Vector2.one,
            slices: TextureXR.slices, dimension: TextureXR.dimension,
            colorFormat: UnityEngine.Experimental.Rendering.GraphicsFormat.B10G11R11_UFloatPack32,
            useDynamicScale: true, name: "Blit buffer 2");
    }

    public override void Render(CommandBuffer cmd, HDCamera camera, RTHandle source, RTHandle target)
    {
        if(Portal.IsInWarpEffect)
        {
            HDUtils.BlitCameraTexture(cmd, source, target);
            return;
        }

        // The source is copied into buffer 1 first, so with no draws the final blit returns the
        // frame unchanged.
        var sourceBuffer = blitBuffer1;
        var destBuffer = blitBuffer2;

        HDUtils.BlitCameraTexture(cmd, source, sourceBuffer);

        var pIndex = 0;
        foreach (var instance in NoNoZoneEffect.Instances)
        {
            Vector4 position = instance.transform.position;
            // x holds the radius and y the fade distance; z and w are 0.
            var data = new Vector4(instance.data.radius, instance.data.fadeDistance);

            position.w = 1;

            // An even pIndex reads buffer 1 and writes buffer 2, and an odd one does the reverse.
            // After two draws the latest result is back in buffer 1.
            DrawOnce(cmd, pIndex % 2 == 0 ? sourceBuffer : destBuffer, pIndex % 2 == 1 ? sourceBuffer : destBuffer, data, position, ref pIndex);
        
            if(LoopState.CurrentIsInLoop)
            {
                var actualPosition = position;

                // Four copies on each side. With loop direction (0,0,1) and cube depth 30, i = 1
                // places copies at z - 30 and z + 30, up to ±120 at i = 4, so one zone makes nine
                // draws.
                for(int i = 1; i <= 4; i++)
                {
                    //Z is inverted because it seems the loop direction it's inverted?
                    var posOffset = Vector3.Scale(LoopState.CurrentLoopDirectionVector, LoopCube.CurrentSize) * i;
                    DrawOnce(cmd, pIndex % 2 == 0 ? sourceBuffer : destBuffer, pIndex % 2 == 1 ? sourceBuffer : destBuffer, data, actualPosition + new Vector4(posOffset.x, posOffset.y, -posOffset.z, 0), ref pIndex);
                    DrawOnce(cmd, pIndex % 2 == 0 ? sourceBuffer : destBuffer, pIndex % 2 == 1 ? sourceBuffer : destBuffer, data, actualPosition - new Vector4(posOffset.x, posOffset.y, -posOffset.z, 0), ref pIndex);
                }
            }
        }

        // Picks the buffer written last: an even draw count ends in buffer 1, an odd one in buffer
        // 2.
        HDUtils.BlitCameraTexture(cmd, pIndex % 2 == 0 ? sourceBuffer : destBuffer, target);
    }

    public override void Cleanup()
    {
        base.Cleanup();
        CoreUtils.Destroy(material);

        RTHandles.Release(blitBuffer1);
        RTHandles.Release(blitBuffer2);
    }
    
    /// <summary>
    /// Sets the zone uniforms, binds source as _InputTexture and draws a full-screen pass into
    /// target. It then increments the caller's index so the next draw swaps buffers.
    /// </summary>
    void DrawOnce(CommandBuffer cmd, RTHandle source, RTHandle target, Vector4 data, Vector4 position, ref int index)
    {
        cmd.SetGlobalVector("_Position", position);
        cmd.SetGlobalVector("_Data", data);

        cmd.SetRenderTarget(target);
        cmd.SetGlobalTexture("_InputTexture", source);

        HDUtils.DrawFullScreen(cmd, material, target);
        index++;
    }
}
