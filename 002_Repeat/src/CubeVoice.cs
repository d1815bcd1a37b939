/*
 * Plays the cube's voice through an FMOD Studio event emitter and measures its loudness each
 * frame. While the emitter plays, Update meters the first DSP of the event's channel group and
 * stores the summed level of its first two channels in cubeVoiceRMS. The static thisLevelCubeVoice
 * points at the most recently awakened instance. Pause and unpause events from GameMaster both
 * call OnPauseStateChange, which pauses or resumes the event.
 */
using FMOD.Studio;
using FMODUnity;
using UnityEngine;

/// <summary>
/// Pairs an id with an event path and a prefab, and is serializable so entries can be edited in the
/// inspector.
/// </summary>
[System.Serializable]
public class IdEvent
{
    public string id;
    public string eventRef;
    public GameObject prefab;
}
[RequireComponent(typeof(StudioEventEmitter))]
public class CubeVoice : MonoBehaviour
{
    public static CubeVoice thisLevelCubeVoice;
    StudioEventEmitter emitter;
    public IdToEventHolder cubeEventHolder;
    public float cubeVoiceRMS;
    bool paused = false;
    private void Awake()
    {
        emitter = GetComponent<StudioEventEmitter>();
        thisLevelCubeVoice = this;
    }
    void Start()
    {
        GameMaster.OnPause.AddListener(OnPauseStateChange);
        GameMaster.OnUnpause.AddListener(OnPauseStateChange);
    }

    private void OnDestroy()
    {
        GameMaster.OnPause.RemoveListener(OnPauseStateChange);
        GameMaster.OnUnpause.RemoveListener(OnPauseStateChange);
    }

    // Update is called once per frame
    void Update()
    {
        if (emitter.IsPlaying())
        {
            FMOD.ChannelGroup cg;
            emitter.EventInstance.getChannelGroup(out cg);
            // Get the channel group's first DSP in the chain
            FMOD.DSP dsp;
            cg.getDSP(0, out dsp);
            // Metering is enabled on the DSP before levels are read. The zero pointer means only
            // the output metering is filled in.
            dsp.setMeteringEnabled(true, true);
            FMOD.DSP_METERING_INFO meteringInfo;
            dsp.getMeteringInfo((System.IntPtr)0, out meteringInfo);
            // For example, channel levels of 0.1 and 0.15 give 0.25. The value keeps its last
            // reading while the emitter is not playing.
            cubeVoiceRMS = meteringInfo.rmslevel[0] + meteringInfo.rmslevel[1];
        }
    }

    public void PlayLine(string id)
    {
        Debug.Log("PlayLine! " + id);
        IdEvent evt = cubeEventHolder.GetEvent(id);
        if (evt != null)
        {
            string path = evt.eventRef;
        }
    }

    /// <summary>
    /// Both the pause and unpause events call this method, so the current GameMaster.paused value
    /// decides whether to pause or resume.
    /// </summary>
    public void OnPauseStateChange()
    {
        if (GameMaster.paused)
        {
            emitter.EventInstance.setPaused(true);
            Debug.Log("Pause");
            paused = true;
        }
        else
        {
            emitter.EventInstance.setPaused(false);
            Debug.Log("UnPause");
            paused = false;
        }
    }
}
