/*
 * Flickers a pair of HDRP lights, one for the hands and one for the world, while a loop direction
 * is selected. LoopState's change event starts the flicker for any direction and ends it for None.
 * StartFlicker sets the base intensities to the open values and begins a self-repeating coroutine.
 * Each round eases both lights to a random offset from their base, holds, snaps back, then waits
 * before OffsetFinished starts the next round. EndFlicker stops the chain and applies the closed
 * intensities.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class LightFlicker : MonoBehaviour
{
    public bool flicker;

    public HDAdditionalLightData lightHands;
    public HDAdditionalLightData lightWorld;


    private float origIntensityHands;
    private float origIntensityWorld;

    public float offsetAmountHands = 1;
    public float offsetAmountWorld = 1;

    public float closedIntensityHands;
    public float openIntensityHands;

    public float closedIntensityWorld;
    public float openIntensityWorld;

    public float speed = 1;


    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so a disabled component ignores loop changes.
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
    }

    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }

    void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction == SelectedLoop.None)
        {
            EndFlicker();
        }
        else
        {
            StartFlicker();
        }
    }

    void Start()
    {
        origIntensityHands = lightHands.intensity;
        origIntensityWorld = lightHands.intensity;
    }

    System.Collections.IEnumerator OffsetLightIntensity()
    {
        float offsetHands = Random.Range(-offsetAmountHands, offsetAmountHands);
        float offsetWorld = Random.Range(-offsetAmountWorld, offsetAmountWorld);

        float t = 0;
        // The ease lasts 0 to 0.2 × speed seconds. When it comes out as 0, the loop is skipped and
        // the offset is applied at once.
        float time = Random.Range(0.0f, 0.2f) * speed;

        float intensityHands = lightHands.intensity;
        float intensityWorld = lightWorld.intensity;

        float smoothT = 0f;

        //lerp intensity to origIntensity + OffsetIntensity;
        while (t < time)
        {
            // t / time runs from 0 toward 1; the assignments after the loop set the exact target,
            // since t rarely lands on time.
            smoothT = UtilityCurves.GetSmoothCurve().Evaluate(t / time);

            lightHands.intensity = Mathf.Lerp(intensityHands, origIntensityHands + offsetHands, smoothT);
            lightWorld.intensity = Mathf.Lerp(intensityWorld, origIntensityWorld + offsetWorld, smoothT);

            t += Time.deltaTime;

            yield return null;
        }

        lightHands.intensity = origIntensityHands + offsetHands;
        lightWorld.intensity = origIntensityWorld + offsetWorld;

        //wait a bit

        yield return new WaitForSeconds(Random.Range(0, 0.5f) * speed);

        //reset to origIntensity
        lightHands.intensity = origIntensityHands;
        lightWorld.intensity = origIntensityWorld;

        // Pauses 0 to 9 × speed seconds before the next round.
        yield return new WaitForSeconds(Random.Range(0.0f, 3f) * speed * 3);


        OffsetFinished();
    }

    void OffsetFinished()
    {
        // The chain continues only while flicker is set.
        if (flicker)
        {
            StartCoroutine(OffsetLightIntensity());
        }
    }

    public void StartFlicker()
    {
        origIntensityHands = openIntensityHands;
        origIntensityWorld = openIntensityWorld;

        // Stops any round in progress so only one chain runs. A round cut off mid-ease leaves the
        // lights at their current intensity, which becomes the next ease's start.
        StopAllCoroutines();
        flicker = true;
        StartCoroutine(OffsetLightIntensity());
    }

    public void EndFlicker()
    {
        origIntensityHands = closedIntensityHands;
        origIntensityWorld = closedIntensityWorld;

        // Snaps both lights without easing.
        lightHands.intensity = origIntensityHands;
        lightWorld.intensity = origIntensityWorld;

        flicker = false;
        StopAllCoroutines();
    }


}
