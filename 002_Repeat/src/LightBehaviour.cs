/*
 * Drives an HDRP light according to its type. The flicker type sets a random intensity from 1000
 * to 2999, scaled by intensityMultiplier, at random intervals of up to one second. TurnOff makes
 * Update drain the multiplier at 20 per second down to 0, so a flickering light goes dark at its
 * next tick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class LightBehaviour : MonoBehaviour
{
    public LightBehaviourType type;
    HDAdditionalLightData light;
    public bool off;
    public float intensityMultiplier = 1;
    void Start()
    {
        light = GetComponent<HDAdditionalLightData>();
        if (type == LightBehaviourType.flicker)
        {
            StartCoroutine(Flicker());
        }
    }

    void Update()
    {
        if (off)
        {
            intensityMultiplier -= Time.deltaTime * 20;
            // Starting from 1, the multiplier reaches 0 after 0.05 seconds and stays there.
            intensityMultiplier = Mathf.Clamp(intensityMultiplier, 0, float.MaxValue);
        }
    }

    IEnumerator Flicker()
    {
        while (true)
        {
            if(light!= null)
                light.SetIntensity(Random.Range(1000, 3000) * intensityMultiplier);
            else
            {
                Debug.LogWarning("Light is null");
            }
            yield return new WaitForSeconds(Random.Range(0f, 1f));
        }
    }

    public void TurnOff()
    {
        off = true;
    }
}
