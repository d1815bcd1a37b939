/*
 * Keeps a static reference to the current level's audio, ramps the FMOD "Crossfade" parameter from
 * 0 to 1 when a loop is selected and back to 0 when none is, and starts or stops an in-tube
 * snapshot emitter on request.
 */
using System.Collections;
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using FMOD.Studio;

public class LevelAudio : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static LevelAudio currentLevelAudio;
    /// <summary>
    /// Static, so the value survives scene changes; here it is only set and logged.
    /// </summary>
    public static bool playAllOnStart;
    public LevelMusic levelMusic;
    public FMOD_EmitterParameterSetter setter;
    public StudioEventEmitter inTubeSnapshotEmitter;
    private void Awake()
    {
        currentLevelAudio = this; //set static reference
    }

    private void OnEnable()
    {
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
    }

    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }


    /// <summary>
    /// Any selection other than None counts as entering a loop; the direction vector is not used.
    /// </summary>
    void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction == SelectedLoop.None)
        {
            OnUnloop();
        } else
        {
            OnLoop();
        }
    }

    private void Start()
    {
        Debug.Log("levelAudio: PlayAll on start: " + playAllOnStart);
    }
    public void StartAllAmbienceAndMusic()
    {
        playAllOnStart = true;
        // Only sets the flag and logs; no audio is started here.
        Debug.Log("START MUSIC is currentlyDoingNothing");
    }

    void OnLoop()
    {
        // Stops a ramp in progress; the new ramp starts from its fixed start value, not from where
        // the previous one stopped.
        StopAllCoroutines();
        StartCoroutine(moveParam(0.0f, 1.0f));
    }

    void OnUnloop()
    {
        StopAllCoroutines();
        StartCoroutine(moveParam(1.0f, 0.0f));
    }

    IEnumerator moveParam(float startVal, float endVal)
    {
        float t = 0.0f;
        // 0.5 s ramp; at t = 0.25 the parameter sits halfway between the two values.
        float time = 0.5f;
        while(t < time )
        {
            setter.SetParameterValue("Crossfade", Mathf.Lerp(startVal, endVal, t / time));
            t += Time.deltaTime;
            yield return null;
        }
        // Sets the exact end value, since the loop exits before t/time reaches 1.
        setter.SetParameterValue("Crossfade", endVal);
    }

    public void SetInTubeSnapshot(bool state)
    {
        Debug.Log("setting in tube parameter " + state);
        if (state)
        {
            inTubeSnapshotEmitter.Play();
        } else
        {
            inTubeSnapshotEmitter.Stop();
        }
    }

    public void ReportTubeEnter()
    {
        // The IsPlaying checks make repeated enter or leave reports idempotent, unlike
        // SetInTubeSnapshot, which plays or stops unconditionally.
        if (!inTubeSnapshotEmitter.IsPlaying())
        {
            inTubeSnapshotEmitter.Play();
            Debug.Log("LevelAudio.cs: STARTING in tube snapshot");
        }
    }

    public void ReportTubeLeft()
    {
        if (inTubeSnapshotEmitter.IsPlaying())
        {
            inTubeSnapshotEmitter.Stop();
            Debug.Log("LevelAudio.cs: STOPPING in tube snapshot");
        }
    }
}
