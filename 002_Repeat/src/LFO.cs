/*
 * Oscillates a CrystalRenderer's inside color with a sine wave; other wave or control types start
 * nothing. Start can randomize the phase first. It then launches a coroutine that, every frame,
 * sets each RGB channel to its start value plus sin(time × speed + timeOffset) × amount + offset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LFO : MonoBehaviour
{

    public float amount = 1;
    public LfoControlType type;
    public float speed = 1;
    public LfoWaveType wave;
    [Range(-2, 2)]
    public float offset = 0;
    public float timeOffset = 0;
    public bool randomizeTimeOffset;

    // Start is called before the first frame update
    void Start()
    {
        if (randomizeTimeOffset)
        {
            // Integer overload: a whole number from 0 to 99, used as a phase shift in radians.
            timeOffset = Random.Range(0, 100);
        }
        
        if (wave == LfoWaveType.Sine)
        {
            LfoSine();
        }
    }

    private void LfoSine()
    {
        if (type == LfoControlType.crystalRendererColor)
        {
            CrystalRenderer crystalRenderer = gameObject.GetComponent<CrystalRenderer>();
            Color startColor = crystalRenderer.insideColor;
            StartCoroutine(LfoSineCoroutineCrystalColor(startColor, crystalRenderer));
        }
    }

    IEnumerator LfoSineCoroutineCrystalColor(Color startColor, CrystalRenderer cr)
    {
        bool lfoEnabled = true;

        float time = 0f;

        float lfoOffset = 0f;
        // Runs until the GameObject is deactivated or destroyed, which stops its coroutines.
        while (lfoEnabled)
        {
            lfoOffset = Mathf.Sin(time * speed + timeOffset) * amount + offset;
            // The same offset goes to all three channels. For example, amount 1, offset 0 and a
            // sine of 0.5 add 0.5 to each channel. Alpha is reset to 1.
            cr.insideColor = new Color(startColor.r + lfoOffset, startColor.g + lfoOffset, startColor.b + lfoOffset);

            time += Time.deltaTime;
            yield return null;
        }
    }
}
