/*
 * Changes the "Emission_Color" of this object's material, either instantly or by fading to it over
 * a given time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DiodeController : MonoBehaviour
{
    Material mat;
    Coroutine fadeRoutine;



    public void SetColor(Color clr, float time)
    {
        // The material is fetched on every call and read by the coroutine, so it must be set
        // before a fade starts.
        mat = GetComponent<MeshRenderer>().material;

        if (fadeRoutine != null)
        {
            StopCoroutine(fadeRoutine);
            fadeRoutine = null;
        }

        // Durations under 0.1 seconds skip the fade and apply the color directly; the running fade
        // has already been stopped so it cannot overwrite it.
        if (time < 0.1f)
        {
            mat.SetColor("Emission_Color", clr);
            return;
        }

        fadeRoutine = StartCoroutine(SetColorCoroutine(clr, time));

    }

    IEnumerator SetColorCoroutine(Color clr, float time)
    {
        float t = 0f;
        Color startColor = mat.GetColor("Emission_Color");

        while (t < time)
        {
            // Linear blend from the color at fade start. For example, time 1 at t = 0.5 gives the
            // halfway color.
            mat.SetColor("Emission_Color", Color.Lerp(startColor, clr, t / time));

            t += Time.deltaTime;
            yield return null;
        }
        mat.SetColor("Emission_Color", clr);

        yield return null;

    }



}
