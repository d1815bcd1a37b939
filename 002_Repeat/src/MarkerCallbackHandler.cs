/*
 * Plays an FMOD Studio music event four seconds after start and shows the current bar and last
 * marker name in an on-screen box. Play creates the instance and pins a TimelineInfo with a
 * GCHandle. It stores the handle's pointer as the instance's user data and registers a static
 * callback for beat and marker events. The callback turns the pointer back into the TimelineInfo
 * and writes into it, and OnGUI reads the same object. OnDestroy clears the user data before
 * stopping and releasing the instance, then frees the handle.
 */
using AOT;
using FMOD;
using FMOD.Studio;
using FMODUnity;
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class MarkerCallbackHandler : MonoBehaviour
{
    //https://www.fmod.com/docs/2.02/unity/examples-timeline-callbacks.html

    [EventRef]
    public string eventName = "event:/music/music";

    TimelineInfo timelineInfo;
    GCHandle timelineHandle;
    /// <summary>
    /// Kept in a field so the delegate stays referenced while native code holds a pointer to it.
    /// </summary>
    FMOD.Studio.EVENT_CALLBACK beatCallback;
    FMOD.Studio.EventInstance musicInstance;


    void Start()
    {
        // Invoke finds Play by its name, so renaming the method stops playback.
        Invoke("Play", 4);
    }

    private void Play()
    {
        timelineInfo = new TimelineInfo();
        
        beatCallback = new FMOD.Studio.EVENT_CALLBACK(BeatEventCallback);
        musicInstance = RuntimeManager.CreateInstance(eventName);
        
        // The handle keeps timelineInfo reachable through a native pointer until it is freed in
        // OnDestroy.
        timelineHandle = GCHandle.Alloc(timelineInfo);
        musicInstance.setUserData(GCHandle.ToIntPtr(timelineHandle));
        
        musicInstance.setCallback(beatCallback, FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_BEAT | FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_MARKER);
    
        musicInstance.start();
    }

    private void OnDestroy()
    {
        if (musicInstance.isValid())
        {
            // Cleared first so a callback arriving during stop reads IntPtr.Zero and does not
            // touch the handle freed below.
            musicInstance.setUserData(IntPtr.Zero);
            musicInstance.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
            musicInstance.release();
        }
        if (timelineHandle.IsAllocated)
        {
            timelineHandle.Free();
        }
    }

    void OnGUI()
    {
        if (timelineInfo != null)
        {
            // Nothing is drawn before Play runs, because timelineInfo is null until then.
            GUILayout.Box(String.Format("Current Bar = {0}, Last Marker = {1}",
                    timelineInfo.currentMusicBar, (string)timelineInfo.lastMarker));
        }
    }

    /// <summary>
    /// Native code can call this method under ahead-of-time compilation only because it is static
    /// and carries this attribute.
    /// </summary>
    [MonoPInvokeCallback(typeof(FMOD.Studio.EVENT_CALLBACK))]
    static FMOD.RESULT BeatEventCallback(FMOD.Studio.EVENT_CALLBACK_TYPE type, IntPtr instancePtr, IntPtr parameterPtr)
    {
        FMOD.Studio.EventInstance instance = new FMOD.Studio.EventInstance(instancePtr);

        // Retrieve the user data
        IntPtr timelineInfoPtr;
        FMOD.RESULT result = instance.getUserData(out timelineInfoPtr);

        // Errors are only logged, and the method returns OK in every case.
        if (result != FMOD.RESULT.OK)
        {
            Debug.LogError("Timeline Callback error: " + result);
        } 
        else if (timelineInfoPtr != IntPtr.Zero)
        {
            // Get the object to store beat and marker details
            GCHandle timelineHandle = GCHandle.FromIntPtr(timelineInfoPtr);
            TimelineInfo timelineInfo = (TimelineInfo)timelineHandle.Target;

            switch (type)
            {
                case EVENT_CALLBACK_TYPE.TIMELINE_MARKER:
                    {
                        // parameterPtr's layout depends on the callback type: marker properties
                        // here, beat properties in the case below.
                        var parameter = (TIMELINE_MARKER_PROPERTIES)Marshal.PtrToStructure(parameterPtr, typeof(TIMELINE_MARKER_PROPERTIES));
                        timelineInfo.lastMarker = parameter.name;
                        break;
                    }
                case EVENT_CALLBACK_TYPE.TIMELINE_BEAT:
                    {
                        var parameter = (TIMELINE_BEAT_PROPERTIES)Marshal.PtrToStructure(parameterPtr, typeof(TIMELINE_BEAT_PROPERTIES));
                        timelineInfo.currentMusicBar = parameter.bar;
                        break;
                    }
            }
        }
        return FMOD.RESULT.OK;
    }

    class TimelineInfo
    {
        public int currentMusicBar = 0;
        public FMOD.StringWrapper lastMarker = new FMOD.StringWrapper();
    }
}
