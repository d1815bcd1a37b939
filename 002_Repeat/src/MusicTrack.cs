/*
 * Plays an FMOD Studio event from eventName and drives its voice layer through the global
 * "VoiceVolume" parameter. Play creates the instance, pins a TimelineInfo behind a GCHandle passed
 * as user data, and registers a static callback for beat and marker events. That callback only
 * queues static UnityEvents, and Update drains the queue and invokes them on the main thread.
 * Voice markers roll against voiceProbability to turn the voice on or off, and head sounds from
 * PlayerAudio duck it to zero until a cooldown passes. ListenForEnds polls the playback state
 * after PlayTrack and raises onTrackFinished once the event stops.
 */
using Helpers;
using System.Collections;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using AOT;
using FMOD;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;
using UnityEngine.Events;
using Debug = UnityEngine.Debug;
using IntPtr = System.IntPtr;
using EVENT_CALLBACK = FMOD.Studio.EVENT_CALLBACK;
using RESULT = FMOD.RESULT;
using STOP_MODE = FMOD.Studio.STOP_MODE;

public class MusicTrack : MonoBehaviour
{
    //Control the voice volume: 0- mute. 1 : full voice.
    public float voiceVolume = 1f;

    // How much time the voice has to play. in 50% means that for 50% of the musick time
    // The track will have a voice.
    [Range (0,100)]
    public float voiceProbability = 50f;

    // Reset the voice duck cooldown after X seconds so we don't duck multiple times
    private float _duckCooldown = 5f;
    
    /// <summary>
    /// True between a voiceStart marker that passed the roll while not ducked and the next voiceEnd
    /// or failed roll; OnMarkerVoiceContinue restores a ducked voice only while this is set.
    /// </summary>
    private bool _voicePlaying = false;
    /// <summary>
    /// Set by DuckVoice and cleared only at a voiceStart or "C" marker that arrives after
    /// _timeSinceLastDuck exceeds _duckCooldown.
    /// </summary>
    private bool _ducked = false;
    
    /// <summary>
    /// Pushed to the instance's "Progress" parameter every frame while the instance is valid.
    /// </summary>
    [Range(0,3)] public float progress;
    public UnityEvent onTrackFinished;
    public UnityEvent onTrackStopped;

    // Song Data
    private class TimelineInfo
    {
        /// <summary>
        /// Written by the timeline callback with the bar number of the latest beat.
        /// </summary>
        public int currentMusicBar;
        /// <summary>
        /// Written by the timeline callback with the name of the latest marker.
        /// </summary>
        public StringWrapper lastMarker;
    }

    // Markers
    private static UnityEvent _onMarkerVoiceStartStatic;
    private static UnityEvent _onMarkerVoiceEndStatic;
    private static UnityEvent _onMarkerVoiceContinueStatic;
    // Markers received on the audio thread, invoked in order on the main thread
    private static readonly ConcurrentQueue<UnityEvent> _pendingMarkerEvents = new ConcurrentQueue<UnityEvent>();

    /// <summary>
    /// Kept in a field as well as behind timelineHandle; the callback recovers this object from the
    /// user-data pointer.
    /// </summary>
    private TimelineInfo timelineInfo;
    /// <summary>
    /// Allocated in Play and freed in OnDestroy after the user data has been cleared.
    /// </summary>
    private GCHandle timelineHandle;
    public EventReference eventName;
    /// <summary>
    /// Holding the delegate in a field keeps it referenced for as long as FMOD holds a pointer to
    /// it.
    /// </summary>
    private EVENT_CALLBACK beatCallback;
    private EventInstance musicInstance;

    /// <summary>
    /// Reset to zero by DuckVoice and advanced in Update only while the music instance is valid.
    /// </summary>
    private float _timeSinceLastDuck = 0f;
    
    [Header ("Debugging")]
    public bool showDebugMessages = false;

    /// <summary>
    /// The static events are recreated here and bound to this instance's handlers, so markers reach
    /// whichever MusicTrack ran Awake last.
    /// </summary>
    private void Awake()
    {
        _onMarkerVoiceStartStatic = new UnityEvent();
        _onMarkerVoiceEndStatic = new UnityEvent();
        _onMarkerVoiceContinueStatic = new UnityEvent();
        
        _onMarkerVoiceStartStatic.AddListener(OnMarkerVoiceStart);
        _onMarkerVoiceEndStatic.AddListener(OnMarkerVoiceEnd);
        _onMarkerVoiceContinueStatic.AddListener(OnMarkerVoiceContinue);
    }

    /// <summary>
    /// DuckVoice is subscribed only while this component is enabled.
    /// </summary>
    private void OnEnable()
    {
        PlayerAudio.OnAnyHeadSound += DuckVoice;
    }

    private void OnDisable()
    {
        PlayerAudio.OnAnyHeadSound -= DuckVoice;
    }

    private void Update()
    {
        UnityEvent pendingMarker;
        // Drains everything BeatEventCallback queued since the last frame, in arrival order, so
        // the marker handlers run on the main thread.
        while (_pendingMarkerEvents.TryDequeue(out pendingMarker))
        {
            pendingMarker.Invoke();
        }

        if(musicInstance.isValid())
        {
            musicInstance.setParameterByName ("Progress", progress);
            // Only position is filled; velocity, forward and up keep their default zero vectors.
            musicInstance.set3DAttributes(new ATTRIBUTES_3D () { position = new VECTOR () { x = transform.position.x, y = transform.position.y, z = transform.position.z } });
            _timeSinceLastDuck += Time.deltaTime;
        }
    }

    /// <summary>
    /// The tape-effect parameter is set on the Studio system before Play creates and starts the
    /// instance, so the new instance starts with it.
    /// </summary>
    public void PlayTrack(bool startWithTapeEffect)
    {
        if (startWithTapeEffect)
        {
            RuntimeManager.StudioSystem.setParameterByName("StartTrackWithTapeEffect", 1);
        }
        else
        {
            RuntimeManager.StudioSystem.setParameterByName("StartTrackWithTapeEffect", 0);
        }

        Play ();
        StartCoroutine(ListenForEnds());
    }

    private void SetVoiceVolume(float val)
    {
        // Set on the Studio system rather than on musicInstance, so this is a global parameter
        // shared by every event that uses it.
        RuntimeManager.StudioSystem.setParameterByName("VoiceVolume",  val);
    }

    public void StopTrack(bool allowFadeout = false)
    {
        // Stopping coroutines first ends ListenForEnds, so a manual stop raises only
        // onTrackStopped and not onTrackFinished.
        StopAllCoroutines ();
        if (allowFadeout)
        {
            musicInstance.stop (STOP_MODE.ALLOWFADEOUT);
        }
        else
        {
            musicInstance.stop (STOP_MODE.IMMEDIATE);   
        }

        onTrackStopped.Invoke ();
    }

    /// <summary>
    /// User data and the callback are attached before start() so the first beat and marker
    /// callbacks already find the TimelineInfo.
    /// </summary>
    void Play ()
    {
        //C# implementation for FMOD in Unity support
        timelineInfo = new TimelineInfo ();
        beatCallback = BeatEventCallback;
        musicInstance = RuntimeManager.CreateInstance (eventName);
        timelineHandle = GCHandle.Alloc (timelineInfo);
        musicInstance.setUserData (GCHandle.ToIntPtr (timelineHandle));
        // Only beat and marker callbacks are requested; BeatEventCallback ignores any other type.
        musicInstance.setCallback (beatCallback, EVENT_CALLBACK_TYPE.TIMELINE_BEAT | EVENT_CALLBACK_TYPE.TIMELINE_MARKER);
        musicInstance.start ();
    }

    /// <summary>
    /// Does nothing before Play has created an instance or after OnDestroy has released it.
    /// </summary>
    public void SetParameter(string parameterName, float value)
    {
        if(musicInstance.isValid())
        {
            musicInstance.setParameterByName (parameterName, value);
        }
    }

    IEnumerator ListenForEnds ()
    {
        Debug.Log ("MusicTrack.cs: ListenForEndsCalled");
        bool musicPlaying = true;
        bool singingPlaying = true;
        // Waits one frame so the playback state is not read in the same frame the instance was
        // started.
        yield return null;
        while (musicPlaying | singingPlaying) //If singing OR music is playing, do this. Both must be stopped before advancing
        {
            // If the instance was released, the coroutine ends without raising onTrackFinished.
            if(!musicInstance.isValid())
            {
                Debug.Log ("MusicTrack.cs: music instance no longer valid");
                yield break;
            }
            PLAYBACK_STATE state;
            musicInstance.getPlaybackState (out state);

            // STOPPING also counts, so a fade-out stop reports the track finished as soon as the
            // fade begins; both flags drop together, so onTrackFinished fires once and the loop
            // exits on the next check.
            if(state == PLAYBACK_STATE.STOPPED || state == PLAYBACK_STATE.STOPPING)
            {
                Debug.Log ("MusicTrack.cs: OnTrackFinished");
                musicPlaying = false;
                singingPlaying = false;
                onTrackFinished.Invoke ();
            }

            yield return null;
        }
    }


    private void OnMarkerVoiceStart()
    {
        // Random.Range with int arguments returns 0 to 99, so voiceProbability 50 passes 50 of the
        // 100 values; 0 never passes and 100 always does.
        bool voiceNow = (Random.Range(0, 100) < voiceProbability);
        
        // A stale duck is cleared before the roll is used, so with the 5 second cooldown a duck
        // from 6 seconds ago no longer blocks the voice.
        if (_ducked && _timeSinceLastDuck > _duckCooldown)
        {
            //Reset the duck, since too much time has passed and we can show the voice if needed.
            _ducked = false;
        }
        
        if (voiceNow)
        {
            // While a duck is still within its cooldown, a passing roll changes nothing: the
            // volume stays at 0 and _voicePlaying keeps its value.
            if (!_ducked)
            {
                _voicePlaying = true;
                voiceVolume = 1f;
                SetVoiceVolume(voiceVolume);

                if (showDebugMessages)
                {
                    Debug.Log("Voice Start : true " + voiceVolume);
                }
            }
        }
        else
        {
            // A failed roll mutes the voice whether or not it is ducked.
            _voicePlaying = false;
            voiceVolume = 0f;
            SetVoiceVolume(voiceVolume);
            if (showDebugMessages)
            {
                Debug.Log("Voice Start : false" + voiceVolume);
            }
        }
    }
    
    private void OnMarkerVoiceEnd()
    {
        Debug.Log("Voice End");
        _voicePlaying = false;
        voiceVolume = 0f;
        SetVoiceVolume(voiceVolume);
    }

    /// <summary>
    /// Restores a ducked voice at a "C" marker once the cooldown has passed, but only if the voice
    /// was on at its last start marker.
    /// </summary>
    private void OnMarkerVoiceContinue()
    {
        // While a head event is playing the duck is held and nothing else is checked.
        if (PlayerAudio.IsPlayingHeadEvent)
        {
            return;
        }
        
        if (_voicePlaying && _ducked && _timeSinceLastDuck > _duckCooldown)
        {
            _ducked = false;
            voiceVolume = 1f;
            SetVoiceVolume(voiceVolume);
        }

        if (showDebugMessages)
        {
            Debug.Log("Continue, ducked: " + _ducked + " voice playing: " + _voicePlaying + " voice volume: " +voiceVolume);
        }
    }

    /// <summary>
    /// Static and marked with MonoPInvokeCallback so native FMOD can call it on ahead-of-time
    /// compiled platforms; it reaches instance data only through the user-data pointer.
    /// </summary>
    [MonoPInvokeCallback (typeof (EVENT_CALLBACK))]
    static RESULT BeatEventCallback (EVENT_CALLBACK_TYPE type, IntPtr instancePtr, IntPtr parameterPtr)
    {
        //Retrieve the user data
        EventInstance instance = new EventInstance (instancePtr);
        IntPtr timelineInfoPtr;

        RESULT result = instance.getUserData (out timelineInfoPtr);
        // A zero pointer, which OnDestroy sets before stopping the instance, skips all handling,
        // so late callbacks touch no freed handle.
        if (result != RESULT.OK)
        {
            Debug.LogError ("Timeline Callback error: " + result);
        } else if (timelineInfoPtr != IntPtr.Zero)
        {
            //Get the object to store beat and marker details
            GCHandle timelineHandle = GCHandle.FromIntPtr (timelineInfoPtr);
            TimelineInfo timelineInfo = (TimelineInfo)timelineHandle.Target;

            switch (type)
            {
                case EVENT_CALLBACK_TYPE.TIMELINE_BEAT:
                {
                    var parameter = (TIMELINE_BEAT_PROPERTIES)Marshal.PtrToStructure (parameterPtr,
                        typeof (TIMELINE_BEAT_PROPERTIES));
                    timelineInfo.currentMusicBar = parameter.bar;
                }
                    break;
                case EVENT_CALLBACK_TYPE.TIMELINE_MARKER:
                {
                    var parameter = (TIMELINE_MARKER_PROPERTIES)Marshal.PtrToStructure (parameterPtr,
                        typeof (TIMELINE_MARKER_PROPERTIES));
                    timelineInfo.lastMarker = parameter.name;

                    //See if current marker is a new section
                    string markerText = parameter.name;
                    Debug.Log (markerText);

                    // The checks are independent substring tests, so a name holding both
                    // "voiceStart" and "voiceEnd" queues both, start first; "C" must match the
                    // whole name.
                    if (markerText.Contains ("voiceStart"))
                    {
                        // Only queued here; the handlers run later from Update.
                        _pendingMarkerEvents.Enqueue (_onMarkerVoiceStartStatic);
                    }

                    if (markerText.Contains ("voiceEnd"))
                    {
                        _pendingMarkerEvents.Enqueue (_onMarkerVoiceEndStatic);
                    }

                    if (markerText == "C")
                    {
                        _pendingMarkerEvents.Enqueue (_onMarkerVoiceContinueStatic);
                    }
                }
                    break;
            }
        }

        // OK is returned even when the user data could not be read.
        return RESULT.OK;
    }

    /// <summary>
    /// User data is cleared before stop and release so callbacks raised during the stop see a zero
    /// pointer; the handle is freed last.
    /// </summary>
    void OnDestroy ()
    {
        if(musicInstance.isValid())
        {
            musicInstance.setUserData(IntPtr.Zero);
            musicInstance.stop (STOP_MODE.IMMEDIATE);
            musicInstance.release();
        }

        if(timelineHandle.IsAllocated)
        {
            timelineHandle.Free();
        }
    }

    /// <summary>
    /// Ignored without a valid instance; otherwise it mutes the voice and restarts the timer, so a
    /// restore waits the full _duckCooldown seconds.
    /// </summary>
    public void DuckVoice()
    {
        if(!musicInstance.isValid())
        {
            return;
        }
        if (showDebugMessages)
        {
            Debug.Log("Duck voice");
        }

        voiceVolume = 0f;
        SetVoiceVolume(voiceVolume);
        _ducked = true;
        _timeSinceLastDuck = 0f;
        
    }
}
