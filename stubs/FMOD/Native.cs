// Stand-in for FMOD's native side: a table of the state each FMOD handle stands for (no sound is made).
using System;
using System.Collections.Generic;

namespace FMOD
{
    static class Native
    {
        static long last;
        static readonly Dictionary<IntPtr, object> all = new();
        internal static readonly Dictionary<string, float> globals = new();
        internal static readonly Dictionary<string, Studio.Bus> buses = new();
        internal static readonly Dictionary<GUID, Studio.EventDescription> descs = new();

        /// <summary>
        /// Handles in this stub are counters starting from 1, not native addresses as in FMOD. No
        /// handle is reused, so a removed handle stays invalid.
        /// </summary>
        internal static IntPtr Add(object state) { var h = (IntPtr)(++last); all[h] = state; return h; }
        internal static T Get<T>(IntPtr h) where T : class => all.TryGetValue(h, out var s) ? s as T : null;
        internal static void Remove(IntPtr h) => all.Remove(h);
        internal static void Clear() { all.Clear(); globals.Clear(); buses.Clear(); descs.Clear(); }
    }

    class GroupState { public bool paused; public readonly Dictionary<int, DSP> dsps = new(); }
    class DspState { public bool meterIn, meterOut; public DSP_METERING_INFO info = DSP_METERING_INFO.Empty(); }
}

namespace UnityEngine
{
    public static partial class StandIn
    {
        static partial void ResetAudio() { FMOD.Native.Clear(); Steamworks.SteamUserStats.Reset(); }
    }
}
