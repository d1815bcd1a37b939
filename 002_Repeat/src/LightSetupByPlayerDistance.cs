/*
 * Scales an HDRP light by the player's distance. Each frame, intensity is the starting intensity
 * times endingMultiplier times the curve's value at that distance, so 1000 × 1 × 0.5 gives 500.
 * FlashLightsEnd plays a second curve into endingMultiplier over that curve's length. The player
 * is looked up once in Start; if none exists then, the light is never updated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

[RequireComponent(typeof(Light))]
public class LightSetupByPlayerDistance : MonoBehaviour
{
    PlayerController player;
    Light light;
    float endingMultiplier = 1f;
    float origIntensity;

    public AnimationCurve distanceToIntensityMultipler;

    int timer;

    [SerializeField]
    AnimationCurve endingFlashMultiplierCurve;

    HDAdditionalLightData hdData;

    void Start()
    {
        light = GetComponent<Light>();
        player = FindObjectOfType<PlayerController>();

        hdData = transform.GetComponent<HDAdditionalLightData>();

        origIntensity = hdData.intensity;
    }

    void Update()
    {
        if (player != null)
        {
            float dist = (player.transform.position - transform.position).magnitude;
            hdData.SetIntensity((origIntensity * endingMultiplier) * distanceToIntensityMultipler.Evaluate(dist));
        }
    }
    public void FlashLightsEnd()
    {
        StartCoroutine(FlashLight(endingFlashMultiplierCurve));
    }

    IEnumerator FlashLight(AnimationCurve curve)
    {
        if (curve == null || curve.length == 0) yield break;
        // The flash lasts until the last key's time. The multiplier keeps the last value sampled
        // before that time, not the exact end value.
        Keyframe keyframe = curve.keys[curve.keys.Length - 1];
        float time = keyframe.time;

        Debug.Log(" flash light time: " + time);
        float t = 0f;

        while (t < time)
        {
            endingMultiplier = curve.Evaluate(t);
            t += Time.deltaTime;
            yield return null;
        }


    }
}
