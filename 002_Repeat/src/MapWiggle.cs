/*
 * Wiggles this object forever with small random tilts. Each three-second coroutine eases the local
 * rotation from its current value to a random rotation, and WiggleEnded then starts the next one,
 * so each wiggle begins where the previous one stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MapWiggle : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(WiggleCoroutine());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private IEnumerator WiggleCoroutine()
    {
        float maxAngle = 5;
        // Each axis gets a float angle between -5 and 5 degrees.
        Quaternion targetRot = Quaternion.Euler(Random.Range(-maxAngle, maxAngle), Random.Range(-maxAngle, maxAngle), Random.Range(-maxAngle, maxAngle));
        Quaternion startRot = transform.localRotation;

        float t = 0f;
        float time = 3f;

        while (t < time)
        {
            transform.localRotation = Quaternion.Slerp(startRot, targetRot, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            t += Time.deltaTime;
            yield return null;
        }

        WiggleEnded();
    }

    private void WiggleEnded()
    {
        StartCoroutine(WiggleCoroutine());
    }
}
