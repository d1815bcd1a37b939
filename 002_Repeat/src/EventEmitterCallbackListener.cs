using UnityEngine;
using FMOD.Studio;
using System;
using System.Runtime.InteropServices;
using AOT;
using UnityEngine.Events;
using FMODUnity;
using static UnityEngine.EventSystems.EventTrigger;


/// <summary>
/// This script should be used basically as a wrapper for EventInstances' callback.
/// </summary>
public class EventEmitterCallbackListener : MonoBehaviour
{

    private class TimelineInfo
    {
        public int currentMusicBar = 0;
        public FMOD.StringWrapper lastMarker = new FMOD.StringWrapper();
        public EventEmitterCallbackListener listener;
    };


    // this thingy contains the delegate and timelineinfo objects since they must stay
    // allocated when native code is using them
    private TimelineInfo timelineInfo;
    private GCHandle timelineHandle;


     FMOD.Studio.EVENT_CALLBACK beatCallback;

    // before we play our audio, we have to know what FMOD event we want to play, and what callback we should use

    //emitter instance
    FMOD.Studio.EventInstance emitterInstance;

    public UnityEvent<string> onCallbackReached;

    // this initializes stuffs, call in awake
    public void StartListening()
    {
        timelineInfo = new TimelineInfo();
        timelineInfo.listener = this;
        beatCallback = new FMOD.Studio.EVENT_CALLBACK(BeatEventCallback);
        emitterInstance = GetComponent<StudioEventEmitter>().EventInstance;
        if (emitterInstance.isValid() == false)
        {
            Debug.LogError("Emitter instance is null on callback listener " + transform.name);
        }
        // Pin the class that will store the data modified during the callback
        timelineHandle = GCHandle.Alloc(timelineInfo);
        // Pass the object through the userdata of the instance
        emitterInstance.setUserData(GCHandle.ToIntPtr(timelineHandle));

        emitterInstance.setCallback(beatCallback, FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_MARKER | FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_BEAT);
        emitterInstance.start();

    }


    [MonoPInvokeCallback(typeof(FMOD.Studio.EVENT_CALLBACK))]
    static FMOD.RESULT BeatEventCallback(FMOD.Studio.EVENT_CALLBACK_TYPE type, IntPtr instancePtr, IntPtr parameterPtr)
    {
        FMOD.Studio.EventInstance instance = new FMOD.Studio.EventInstance(instancePtr);

        // Retrieve the user data
        IntPtr timelineInfoPtr;
        FMOD.RESULT result = instance.getUserData(out timelineInfoPtr);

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
                // When the beat is recieved
                case FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_BEAT:
                    {
                        var parameter = (FMOD.Studio.TIMELINE_BEAT_PROPERTIES)Marshal.PtrToStructure(parameterPtr, typeof(FMOD.Studio.TIMELINE_BEAT_PROPERTIES));
                        timelineInfo.currentMusicBar = parameter.bar;
                    }
                    break;
                // On marker recieved
                case FMOD.Studio.EVENT_CALLBACK_TYPE.TIMELINE_MARKER:
                    {
                        var parameter = (FMOD.Studio.TIMELINE_MARKER_PROPERTIES)Marshal.PtrToStructure(parameterPtr, typeof(FMOD.Studio.TIMELINE_MARKER_PROPERTIES));
                        timelineInfo.lastMarker = parameter.name;

                        string fmodMarkerString = parameter.name;
                        timelineInfo.listener.onCallbackReached.Invoke(fmodMarkerString);

                    }
                    break;

            }
        }



        return FMOD.RESULT.OK;

    }

    // these should be called when stopping emitter, when destroying... etc
    void OnDestroy()
    {
        if (emitterInstance.isValid() == true)
        {
            emitterInstance.setUserData(IntPtr.Zero);
            emitterInstance.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
            emitterInstance.release();
        }
        if (timelineHandle.IsAllocated)
            timelineHandle.Free();
    }












}
