/*
 * Drives two parameters on a sibling FMOD StudioEventEmitter. A volume parameter switches between
 * outside and inside values as TriggerEntered and TriggerExited are called, starting at the
 * outside value. A progress parameter is set each frame from the player's height through an
 * animation curve. Each behaviour has its own enable flag. Start caches the emitter, so Update and
 * the trigger methods need Start to have run first.
 */
using FMODUnity;
using System;
using UnityEngine;

public class AmbienceController : MonoBehaviour
{
    [Header("Volume parameter")]
    public bool setAmbienceVolumeByTriggers = true;
    public string volumeParameterName = "AmbienceVolume";
    public float outsideTriggerParameterValue = 0.5f;
    public float insideTriggerParameterValue = 1.0f;
    [Header("Progress parameter")]
    public bool setProgressByHeightParameter = true;
    public string heightParameterName = "Ambience_Progress";

    private StudioEventEmitter _emitter;

    public PlayerController player;
    public AnimationCurve playerYcoordinateToHeightParameterValue;

    void Start()
    {
        _emitter = GetComponent<StudioEventEmitter>();
        if (setAmbienceVolumeByTriggers)
            _emitter.SetParameter(volumeParameterName, outsideTriggerParameterValue);
    }

    void Update()
    {
        if (setProgressByHeightParameter)
        {
            _emitter.SetParameter(heightParameterName, playerYcoordinateToHeightParameterValue.Evaluate(player.transform.position.y));
        }
    }

    public void TriggerEntered()
    {
        if (setAmbienceVolumeByTriggers)
            _emitter.SetParameter(volumeParameterName, insideTriggerParameterValue);
    }

    public void TriggerExited()
    {
        if (setAmbienceVolumeByTriggers)
            _emitter.SetParameter(volumeParameterName, outsideTriggerParameterValue);
    }
}
