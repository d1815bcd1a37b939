/*
 * Sets this object's HDRP light intensity on request, and optionally sets it to zero when the
 * component is disabled. The light component is fetched on every use.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class LightIntensitySetter : MonoBehaviour
{
    public bool setZeroOnDisable;

    public void SetIntensity(float newIntensity)
    {
        GetComponent<HDAdditionalLightData>().SetIntensity(newIntensity);
    }

    void OnDisable()
    {
        if (setZeroOnDisable)
        {
            GetComponent<HDAdditionalLightData>().SetIntensity(0f);
        }
    }
}
