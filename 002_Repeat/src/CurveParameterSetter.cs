/*
 * Drives one FMOD parameter along an AnimationCurve over time, either on the global Studio system
 * or on the StudioEventEmitter on this object. Play starts the coroutine, and playOnStart makes
 * Start call it. Each frame the coroutine adds Time.deltaTime to a clock, evaluates the curve at
 * that time and pushes the value. With loop set, the clock wraps back to the start. Otherwise the
 * run ends at the last key's time, and the parameter is then set to the curve's final value.
 */
using System.Collections;
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using static UnityEngine.Rendering.DebugUI;

public class CurveParameterSetter : MonoBehaviour
{

    public bool isGlobal;

    public bool loop;

    public bool playOnStart;

    public string parameterName;

    public AnimationCurve parameterCurve;


    private Coroutine current;


    void Start()
    {
        if (playOnStart)
        {
            Play();
        }
    }

    /// <summary>
    /// Stops any run already in progress first, so only one coroutine writes the parameter at a
    /// time and each call restarts the curve from zero.
    /// </summary>
    public void Play()
    {
        if (current != null)
        {
            StopCoroutine(current);
        }

        current = StartCoroutine(PlayCoroutine());
    }

    IEnumerator PlayCoroutine()
    {
        StudioEventEmitter emitter = GetComponent<StudioEventEmitter>();

        if (!isGlobal)
        {
            // Only an error is logged here and the coroutine carries on; a global parameter needs
            // no emitter.
            if (emitter == null || !emitter.IsPlaying())
            {
                Debug.LogError("CurveParameterSetter.cs : emitter is missing or not playing");
            }
        }

        float t = 0f;
        // The curve's duration is taken as the time of its last key, so the curve needs at least
        // one key; if that time is zero or less the loop body never runs.
        float curveEndTime = parameterCurve.keys[parameterCurve.keys.Length - 1].time;

        while (t < curveEndTime)
        {
            t += Time.deltaTime;
            if (isGlobal)
            {
                RuntimeManager.StudioSystem.setParameterByName(parameterName, parameterCurve.Evaluate(t));
            }
            else
            {
                emitter.SetParameter(parameterName, parameterCurve.Evaluate(t));
            }


            yield return null;

            // The wrap is checked after the yield, so the frame that crosses the end still
            // evaluates past the last key. For example, with an end time of 2, t going from 1.98
            // to 2.01 wraps to 0.01 and the loop continues; without loop, t stays above 2 and the
            // while exits.
            if (t > curveEndTime && loop)
            {
                t -= curveEndTime;
            }
                
        }

        // Runs only when looping is off (or the duration is not positive), and pins the parameter
        // to the curve's end value, whatever the overshoot was on the last frame.
        if (isGlobal)
        {
            RuntimeManager.StudioSystem.setParameterByName(parameterName, parameterCurve.Evaluate(curveEndTime));
        }
        else
        {
            emitter.SetParameter(parameterName, parameterCurve.Evaluate(curveEndTime));
        }
    }
}
