/*
 * Applies its own fog state only while this camera renders, saving RenderSettings.fog beforehand
 * and restoring it afterwards.
 */
using UnityEngine;

public class MapCameraFog : MonoBehaviour
{
    bool revertFogState;
    public bool state = false;


    void OnPreRender()
    {
        revertFogState = RenderSettings.fog;
        RenderSettings.fog = state;
    }



    void Update() { }

    void OnPostRender()
    {
        RenderSettings.fog = revertFogState;
    }
}
