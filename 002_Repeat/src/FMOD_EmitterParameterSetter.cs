/*
 * Sets named parameters on a sibling StudioEventEmitter's event instance, either at once or by
 * fading from the current value in a coroutine. SetParameterValue always fades over 0.2 seconds,
 * while FadeParameterValue takes a given time. Both stop all running coroutines first, so a new
 * fade cancels any earlier one, even one for a different parameter. GetValue and SetValue fetch
 * the emitter again if Start has not run, and they re-read EventInstance on every call instead of
 * trusting the cached instance.
 */
using FMODUnity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(StudioEventEmitter))]
public class FMOD_EmitterParameterSetter : MonoBehaviour
{
    StudioEventEmitter emitter;
    public FMOD.Studio.EventInstance instance;
    void Start()
    {
        emitter = GetComponent<StudioEventEmitter>();
        instance = emitter.EventInstance;
    }
    public void SetParameterValueInstant(string parName, float value)
    {
        SetValue(parName, value);
    }
    public void SetParameterValue(string parName, float value)
    {
        StopAllCoroutines();
        StartCoroutine(LerpValue(parName, value, 0.2f));
    }
    public void FadeParameterValue(string parName, float value, float time)
    {
        StopAllCoroutines();
        StartCoroutine(LerpValue(parName, value, time));
    }

    IEnumerator LerpValue(string parName, float value, float time)
    {
        float t = 0;
        float oriVal = GetValue(parName);
        // With a time of 0, the loop is skipped and the target is set at once; for example, a fade
        // from 0 to 1 over 0.2 s sets about 0.5 when t is 0.1.
        while (t < time)
        {
            SetValue(parName, Mathf.Lerp(oriVal, value, t / time));
            t += Time.deltaTime;
            yield return null;
        }
        // Sets the exact target, because the last loop step stops short of t/time = 1.
        SetValue(parName, value);
    }
    private float GetValue(string parName)
    {
        if (emitter == null)
        {
            emitter = GetComponent<StudioEventEmitter>();
            if (emitter == null)
            {
                Debug.LogError("emitterParameterSetter.cs ( " + transform.name + "): emitter is null, returning zero");
                return 0;
            }
        }

        instance = emitter.EventInstance;

        instance.getParameterByName(parName, out float final);

        return final;
    }

    void SetValue(string parName, float val)
    {
        if (emitter == null)
        {
            emitter = GetComponent<StudioEventEmitter>();
            if (emitter == null)
            {
                Debug.LogError("EmitterParameterSetter.cs: emitter is null " + transform.name);
                return;
            }
        }
        instance = emitter.EventInstance;
        instance.setParameterByName(parName, val);
    }
}
