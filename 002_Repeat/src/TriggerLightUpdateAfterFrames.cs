/*
 * Requests one on-demand shadow map render for this light after the configured number of Update
 * calls.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

[RequireComponent(typeof(HDAdditionalLightData))]
public class TriggerLightUpdateAfterFrames : MonoBehaviour
{
    public int frameDelay; //Number of frames we want to skip
    int frameCount = 0;
    HDAdditionalLightData targetLight;

    void OnEnable()
    {
        frameCount = 0; //Restart to count
        targetLight = GetComponent<HDAdditionalLightData>();
    }

    void Update()
    {
        // Post-increment means frameDelay 0 fires on the first Update; the counter keeps rising,
        // so it fires once per enable.
        if (frameCount++ == frameDelay)
        {
            targetLight.RequestShadowMapRendering();
            Debug.Log("Render shadow map on demand");
        }
    }
}
