/*
 * Blends a LocalVolumetricFog's albedo and mean free path toward requested values over half a
 * second. A request interrupts any blend in progress. The new blend starts from the fog's current
 * values, so it continues from wherever the previous one stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

[RequireComponent(typeof(LocalVolumetricFog))]
public class DensityVolumeController : MonoBehaviour
{
    LocalVolumetricFog LocalVolumetricFog;

    // Start is called before the first frame update
    void Start()
    {
        LocalVolumetricFog = GetComponent<LocalVolumetricFog>();
    }

    // Update is called once per frame
    void Update()
    {

    }


    Coroutine setCoroutine;
    public void SetValueAndColor(float val, Color color)
    {

        if (setCoroutine != null)
        {
            StopCoroutine(setCoroutine);
        }

        // The previous coroutine is stopped so two blends never write the fog parameters on the
        // same frame.
        setCoroutine = StartCoroutine(SetCoroutine(val, color));

    }

    IEnumerator SetCoroutine(float val, Color color)
    {
        float t = 0f;
        float time = 0.5f;

        Color startColor = LocalVolumetricFog.parameters.albedo;
        float startFogDistance = LocalVolumetricFog.parameters.meanFreePath;

        float lerpAmount = 0f;


        while (t < time)
        {
            // The linear progress t/time is reshaped by the shared smooth curve. For example, at t
            // = 0.25 the curve is sampled at 0.5.
            lerpAmount = UtilityCurves.GetSmoothCurve().Evaluate(t / time);

            LocalVolumetricFog.parameters.albedo = Color.Lerp(startColor, color, lerpAmount);
            LocalVolumetricFog.parameters.meanFreePath = Mathf.Lerp(startFogDistance, val, lerpAmount);

            t += Time.deltaTime;

            yield return null;
        }

        // The loop stops before progress reaches 1, so the targets are assigned exactly at the
        // end.
        LocalVolumetricFog.parameters.albedo = color;
        LocalVolumetricFog.parameters.meanFreePath = val;
    }
}
