/*
 * Post-processing renderer that packs each NoNoZoneEffect's radius, fade distance and position
 * into fixed arrays of 256 entries and draws one full-screen pass with the
 * "Enclosed/NoNoZoneEffect" shader. While the player is in a loop, each zone is also repeated four
 * times in each direction along the loop axis, taking nine slots.
 */
using Repeat.NoNoZone;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class NoNoZoneEffectRenderer : PostProcessEffectRenderer<NoNoZonePostProcess>
{
    private const int MAX_INSTANCES = 256;

    private Shader shader;

    public override void Init()
    {
        base.Init();
        shader = Shader.Find("Enclosed/NoNoZoneEffect");
        loopRenderer = Object.FindObjectOfType<LoopRenderer>();
    }

    private LoopRenderer loopRenderer;
    private Vector4[] dataArray = new Vector4[MAX_INSTANCES];
    private Vector4[] positions = new Vector4[MAX_INSTANCES];

    public override void Render(PostProcessRenderContext context)
    {
        var sheet = context.propertySheets.Get(shader);

        int count = 0;
        foreach (NoNoZoneEffect instance in NoNoZoneEffect.Instances)
        {
            // Room for the zone and all its copies is checked before writing, and zones that do
            // not fit are dropped; in a loop at most 28 fit, since a 29th would need slots up to
            // 261.
            if (count + (LoopState.CurrentIsInLoop ? 9 : 1) > MAX_INSTANCES) break;
            dataArray[count] = new Vector4(instance.data.radius, instance.data.fadeDistance);
            positions[count] = instance.transform.position;
            positions[count].w = 1;
            count++;

            if (LoopState.CurrentIsInLoop)
            {
                // copy last so we can modify it for every wraparound
                var data = dataArray[count - 1];
                Vector3 pos = positions[count - 1];

                for (int j = 1; j <= 4; ++j)
                {
                    // Copies sit at whole multiples of the loop size along the loop axis; with
                    // axis (1,0,0) and size 10 on x they land at plus and minus 10, 20, 30 and 40.
                    Vector3 off = Vector3.Scale(loopRenderer.loopAxis, loopRenderer.loopCube.loopSize) * j;

                    dataArray[count] = data;
                    positions[count] = pos + off;
                    positions[count].w = 1;
                    count++;

                    dataArray[count] = data;
                    positions[count] = pos - off;
                    positions[count].w = 1;
                    count++;
                }
            }
        }

        // The full arrays are sent every frame; _Count tells the shader how many leading entries
        // are current.
        sheet.properties.SetVectorArray("_Data", dataArray);
        sheet.properties.SetVectorArray("_Positions", positions);
        sheet.properties.SetInt("_DepthTesting", settings.depthTesting ? 1 : 0);
        sheet.properties.SetInt("_Count", count);

        RuntimeUtilities.BlitFullscreenTriangle(context.command, context.source, context.destination, sheet);
    }
}
