// Stand-in for FMOD's core C# wrapper types (results, GUIDs, vectors, channel groups, DSP metering): keeps state, makes no sound.
using System;
using System.Runtime.InteropServices;

namespace FMOD
{
    /// <summary>
    /// Only three of FMOD's result codes exist in this stub; FMOD defines many more.
    /// </summary>
    public enum RESULT { OK, ERR_INVALID_HANDLE, ERR_EVENT_NOTFOUND }

    [Serializable]
    public struct GUID : IEquatable<GUID>
    {
        public int Data1, Data2, Data3, Data4;
        public bool IsNull => Data1 == 0 && Data2 == 0 && Data3 == 0 && Data4 == 0;
        public bool Equals(GUID o) => Data1 == o.Data1 && Data2 == o.Data2 && Data3 == o.Data3 && Data4 == o.Data4;
        public override bool Equals(object o) => o is GUID g && Equals(g);
        public override int GetHashCode() => HashCode.Combine(Data1, Data2, Data3, Data4);
        public static bool operator ==(GUID a, GUID b) => a.Equals(b);
        public static bool operator !=(GUID a, GUID b) => !a.Equals(b);
    }

    public struct VECTOR { public float x, y, z; }

    /// <summary>
    /// Only position is kept here, whereas FMOD's ATTRIBUTES_3D also carries velocity, forward and
    /// up vectors.
    /// </summary>
    public struct ATTRIBUTES_3D { public VECTOR position; }

    [StructLayout(LayoutKind.Sequential)]
    public struct StringWrapper
    {
        IntPtr nativeUtf8Ptr;
        public StringWrapper(IntPtr ptr) { nativeUtf8Ptr = ptr; }
        public static implicit operator string(StringWrapper s) => s.nativeUtf8Ptr == IntPtr.Zero ? "" : Marshal.PtrToStringUTF8(s.nativeUtf8Ptr);
    }

    public struct ChannelGroup
    {
        public IntPtr handle;
        ChannelGroup(IntPtr ptr) { handle = ptr; }
        GroupState S => Native.Get<GroupState>(handle);
        public RESULT setPaused(bool paused) { var s = S; if (s == null) return RESULT.ERR_INVALID_HANDLE; s.paused = paused; return RESULT.OK; }
        public RESULT getPaused(out bool paused) { var s = S; paused = s != null && s.paused; return s == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK; }
        public RESULT getDSP(int index, out DSP dsp)
        {
            dsp = default;
            var s = S;
            if (s == null) return RESULT.ERR_INVALID_HANDLE;
            if (!s.dsps.TryGetValue(index, out dsp)) s.dsps[index] = dsp = new DSP(Native.Add(new DspState()));
            return RESULT.OK;
        }
        internal static ChannelGroup New() => new ChannelGroup(Native.Add(new GroupState()));
        public static bool operator ==(ChannelGroup a, ChannelGroup b) => a.handle == b.handle;
        public static bool operator !=(ChannelGroup a, ChannelGroup b) => a.handle != b.handle;
        public override bool Equals(object o) => o is ChannelGroup g && g.handle == handle;
        public override int GetHashCode() => handle.GetHashCode();
    }

    public struct DSP
    {
        public IntPtr handle;
        public DSP(IntPtr ptr) { handle = ptr; }
        DspState S => Native.Get<DspState>(handle);
        public bool hasHandle() => handle != IntPtr.Zero;
        public RESULT setMeteringEnabled(bool inputEnabled, bool outputEnabled)
        {
            var s = S; if (s == null) return RESULT.ERR_INVALID_HANDLE;
            s.meterIn = inputEnabled; s.meterOut = outputEnabled; return RESULT.OK;
        }
        /// <summary>
        /// The inputInfo argument is ignored, and the output is whatever SetMeteringInfo last
        /// stored (zeros at first), whether or not metering is enabled; FMOD measures the signal
        /// that is playing.
        /// </summary>
        public RESULT getMeteringInfo(IntPtr inputInfo, out DSP_METERING_INFO outputInfo)
        {
            var s = S; outputInfo = s?.info ?? DSP_METERING_INFO.Empty();
            return s == null ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
        // Stand-in only: the levels this DSP's meter reads from now on (a test plays the sound's part).
        public RESULT SetMeteringInfo(DSP_METERING_INFO info) { var s = S; if (s == null) return RESULT.ERR_INVALID_HANDLE; s.info = info; return RESULT.OK; }
    }

    public struct DSP_METERING_INFO
    {
        public float[] peaklevel;
        public float[] rmslevel;
        public short numchannels;
        internal static DSP_METERING_INFO Empty() => new DSP_METERING_INFO { peaklevel = new float[32], rmslevel = new float[32] };
    }
}
