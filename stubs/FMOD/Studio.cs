// Stand-in for the FMOD Studio C# API (system, event instances and descriptions, buses): keeps state, makes no sound.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FMOD.Studio
{
    public enum STOP_MODE { ALLOWFADEOUT, IMMEDIATE }
    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }

    [Flags]
    public enum EVENT_CALLBACK_TYPE : uint { TIMELINE_MARKER = 0x800, TIMELINE_BEAT = 0x1000 }

    public delegate RESULT EVENT_CALLBACK(EVENT_CALLBACK_TYPE type, IntPtr @event, IntPtr parameters);

    [StructLayout(LayoutKind.Sequential)]
    public struct TIMELINE_MARKER_PROPERTIES { public StringWrapper name; }

    [StructLayout(LayoutKind.Sequential)]
    public struct TIMELINE_BEAT_PROPERTIES { public int bar; }

    public struct System
    {
        public IntPtr handle;
        /// <summary>
        /// Any name is stored in this stub, whereas FMOD rejects a parameter that the loaded banks
        /// do not define.
        /// </summary>
        public RESULT setParameterByName(string name, float value, bool ignoreseekspeed = false) { Native.globals[name] = value; return RESULT.OK; }
        public RESULT getParameterByName(string name, out float value) =>
            Native.globals.TryGetValue(name, out value) ? RESULT.OK : RESULT.ERR_EVENT_NOTFOUND;
    }

    class EventState
    {
        public GUID id;
        public string path;
        public PLAYBACK_STATE state = PLAYBACK_STATE.STOPPED;
        public bool paused, released;
        public readonly Dictionary<string, float> parameters = new();
        public IntPtr userData;
        public EVENT_CALLBACK callback;
        public EVENT_CALLBACK_TYPE callbackMask;
        public ATTRIBUTES_3D attributes;
        public int timelinePosition;
        public ChannelGroup group;
        public UnityEngine.Transform attachedTo;
        public readonly List<IntPtr> markerNames = new();
        public void Remove(IntPtr h) { markerNames.ForEach(Marshal.FreeCoTaskMem); Native.Remove(h); }
    }

    class DescState { public GUID id; public string path; }

    public struct EventDescription
    {
        public IntPtr handle;
        internal static EventDescription Of(GUID id, string path)
        {
            if (!Native.descs.TryGetValue(id, out var d)) Native.descs[id] = d = new EventDescription { handle = Native.Add(new DescState { id = id, path = path }) };
            return d;
        }
        public bool isValid() => Native.Get<DescState>(handle) != null;
        // No banks are loaded: an event's length and distances are unknown, read as 0.
        public RESULT getLength(out int length) { length = 0; return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE; }
        public RESULT getMinMaxDistance(out float min, out float max) { min = max = 0; return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE; }
    }

    public struct EventInstance
    {
        public IntPtr handle;
        public EventInstance(IntPtr ptr) { handle = ptr; }
        internal static EventInstance New(GUID id, string path) => new EventInstance(Native.Add(new EventState { id = id, path = path }));
        EventState S => Native.Get<EventState>(handle);
        internal RESULT attach(UnityEngine.Transform t) => Do(s => s.attachedTo = t);
        RESULT Do(Action<EventState> f) { var s = S; if (s == null) return RESULT.ERR_INVALID_HANDLE; f(s); return RESULT.OK; }

        public bool isValid() => S != null;
        /// <summary>
        /// The state becomes PLAYING at once and stays so until stop, whereas FMOD passes through
        /// STARTING and stops the event when it ends.
        /// </summary>
        public RESULT start() => Do(s => { s.state = PLAYBACK_STATE.PLAYING; s.timelinePosition = 0; });
        /// <summary>
        /// The mode is ignored, so ALLOWFADEOUT also stops at once; FMOD would pass through
        /// STOPPING while the event fades out.
        /// </summary>
        public RESULT stop(STOP_MODE mode) { var h = handle; return Do(s => { s.state = PLAYBACK_STATE.STOPPED; if (s.released) s.Remove(h); }); }
        public RESULT release() { var h = handle; return Do(s => { s.released = true; if (s.state == PLAYBACK_STATE.STOPPED) s.Remove(h); }); }
        public RESULT getPlaybackState(out PLAYBACK_STATE state) { var s = S; state = s?.state ?? PLAYBACK_STATE.STOPPED; return s == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK; }
        public RESULT setPaused(bool paused) => Do(s => s.paused = paused);
        public RESULT getPaused(out bool paused) { var s = S; paused = s != null && s.paused; return s == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK; }
        /// <summary>
        /// Any name is stored and can be read back, whereas FMOD rejects a parameter the event does
        /// not have.
        /// </summary>
        public RESULT setParameterByName(string name, float value, bool ignoreseekspeed = false) => Do(s => s.parameters[name] = value);
        public RESULT getParameterByName(string name, out float value)
        {
            value = 0;
            var s = S;
            if (s == null) return RESULT.ERR_INVALID_HANDLE;
            return s.parameters.TryGetValue(name, out value) ? RESULT.OK : RESULT.ERR_EVENT_NOTFOUND;
        }
        public RESULT set3DAttributes(ATTRIBUTES_3D attributes) => Do(s => s.attributes = attributes);
        public RESULT setTimelinePosition(int position) => Do(s => s.timelinePosition = position);
        public RESULT setUserData(IntPtr userdata) => Do(s => s.userData = userdata);
        public RESULT getUserData(out IntPtr userdata) { var s = S; userdata = s?.userData ?? IntPtr.Zero; return s == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK; }
        /// <summary>
        /// The callback is only kept in this stub; it runs only through FireMarker or FireBeat,
        /// never from playback.
        /// </summary>
        public RESULT setCallback(EVENT_CALLBACK callback, EVENT_CALLBACK_TYPE callbackmask) => Do(s => { s.callback = callback; s.callbackMask = callbackmask; });
        public RESULT getChannelGroup(out ChannelGroup group)
        {
            var s = S; group = default;
            if (s == null) return RESULT.ERR_INVALID_HANDLE;
            if (s.group == default) s.group = ChannelGroup.New();
            group = s.group; return RESULT.OK;
        }

        // Stand-in only: FMOD reaching a timeline marker or beat of this instance: the kept callback runs if its mask takes the type.
        // A marker's name stays valid while the instance lives, as the bank's strings do.
        public RESULT FireMarker(string name)
        {
            var s = S;
            if (s == null) return RESULT.ERR_INVALID_HANDLE;
            var p = Marshal.StringToCoTaskMemUTF8(name);
            s.markerNames.Add(p);
            return Fire(EVENT_CALLBACK_TYPE.TIMELINE_MARKER, new TIMELINE_MARKER_PROPERTIES { name = new StringWrapper(p) });
        }
        public RESULT FireBeat(int bar) => Fire(EVENT_CALLBACK_TYPE.TIMELINE_BEAT, new TIMELINE_BEAT_PROPERTIES { bar = bar });
        RESULT Fire<T>(EVENT_CALLBACK_TYPE type, T properties) where T : struct
        {
            var s = S;
            if (s == null) return RESULT.ERR_INVALID_HANDLE;
            if (s.callback == null || (s.callbackMask & type) == 0) return RESULT.OK;
            var p = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            try { Marshal.StructureToPtr(properties, p, false); return s.callback(type, handle, p); }
            finally { Marshal.FreeHGlobal(p); }
        }
    }

    class BusState { public string path; public ChannelGroup group = ChannelGroup.New(); }

    public struct Bus
    {
        public IntPtr handle;
        internal static Bus New(string path) => new Bus { handle = Native.Add(new BusState { path = path }) };
        public bool isValid() => Native.Get<BusState>(handle) != null;
        public RESULT getChannelGroup(out ChannelGroup group)
        {
            var s = Native.Get<BusState>(handle); group = s?.group ?? default;
            return s == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
    }
}
