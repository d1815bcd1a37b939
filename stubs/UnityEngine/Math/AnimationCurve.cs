// Stand-in for UnityEngine.AnimationCurve / Keyframe / WrapMode: keyed curves with Hermite evaluation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum WeightedMode { None, In, Out, Both }

    [Serializable]
    public struct Keyframe
    {
        public float time, value, inTangent, outTangent, inWeight, outWeight;
        public WeightedMode weightedMode;
        public Keyframe(float time, float value) : this(time, value, 0, 0) { }
        public Keyframe(float time, float value, float inTangent, float outTangent)
        { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; inWeight = outWeight = 1f / 3f; weightedMode = WeightedMode.None; }
        public Keyframe(float time, float value, float inTangent, float outTangent, float inWeight, float outWeight)
            : this(time, value, inTangent, outTangent) { this.inWeight = inWeight; this.outWeight = outWeight; }
    }

    [Serializable]
    public class AnimationCurve : IEquatable<AnimationCurve>
    {
        [SerializeField] Keyframe[] m_Keys;
        public WrapMode preWrapMode = WrapMode.ClampForever, postWrapMode = WrapMode.ClampForever;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public AnimationCurve() { m_Keys = new Keyframe[0]; }

        public Keyframe[] keys
        {
            get => (Keyframe[])m_Keys.Clone();
            set { m_Keys = (Keyframe[])(value ?? new Keyframe[0]).Clone(); Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time)); }
        }
        public int length => m_Keys.Length;
        public Keyframe this[int i] => m_Keys[i];

        public int AddKey(float time, float value)
        {
            int i = AddKey(new Keyframe(time, value));
            if (i >= 0) SmoothTangents(i, 0);
            return i;
        }
        public int AddKey(Keyframe key)
        {
            foreach (var k in m_Keys) if (k.time == key.time) return -1;
            var l = new List<Keyframe>(m_Keys) { key };
            l.Sort((a, b) => a.time.CompareTo(b.time));
            m_Keys = l.ToArray();
            return Array.IndexOf(m_Keys, key);
        }
        public void RemoveKey(int index) { var l = new List<Keyframe>(m_Keys); l.RemoveAt(index); m_Keys = l.ToArray(); }
        /// <summary>
        /// The weight argument is ignored, unlike in Unity. The tangent is the slope between the
        /// neighbours: keys (0,0), (1,5) and (2,10) give key 1 an in and out tangent of (10-0)/2 =
        /// 5. An end key uses itself as one of its neighbours.
        /// </summary>
        public void SmoothTangents(int i, float weight)
        {
            Keyframe k = m_Keys[i];
            int a = Math.Max(i - 1, 0), b = Math.Min(i + 1, m_Keys.Length - 1);
            float dt = m_Keys[b].time - m_Keys[a].time;
            k.inTangent = k.outTangent = dt > 0 ? (m_Keys[b].value - m_Keys[a].value) / dt : 0;
            m_Keys[i] = k;
        }

        public float Evaluate(float time)
        {
            int n = m_Keys.Length;
            if (n == 0) return 0;
            if (n == 1) return m_Keys[0].value;
            float t0 = m_Keys[0].time, t1 = m_Keys[n - 1].time, len = t1 - t0;
            if (time < t0) time = Wrap(preWrapMode, time, t0, len);
            if (time > t1) time = Wrap(postWrapMode, time, t0, len);
            if (time <= t0) return m_Keys[0].value;
            if (time >= t1) return m_Keys[n - 1].value;
            int i = 0;
            while (i < n - 2 && time >= m_Keys[i + 1].time) i++;
            Keyframe k0 = m_Keys[i], k1 = m_Keys[i + 1];
            float dt = k1.time - k0.time;
            if (dt <= 0 || float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent)) return k0.value;
            float s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
            // This is a plain cubic Hermite. inWeight, outWeight and weightedMode are never read,
            // so weighted keys evaluate as unweighted ones, unlike in Unity.
            return (2 * s3 - 3 * s2 + 1) * k0.value + (s3 - 2 * s2 + s) * k0.outTangent * dt + (-2 * s3 + 3 * s2) * k1.value + (s3 - s2) * k1.inTangent * dt;
        }
        static float Wrap(WrapMode m, float t, float t0, float len) => len <= 0 ? t0 : m switch
        {
            WrapMode.Loop => t0 + Mathf.Repeat(t - t0, len),
            WrapMode.PingPong => t0 + Mathf.PingPong(t - t0, len),
            _ => t,
        };

        public static AnimationCurve Linear(float ts, float vs, float te, float ve)
        {
            if (ts == te) return new AnimationCurve(new Keyframe(ts, vs));
            float tan = (ve - vs) / (te - ts);
            return new AnimationCurve(new Keyframe(ts, vs, 0, tan), new Keyframe(te, ve, tan, 0));
        }
        public static AnimationCurve EaseInOut(float ts, float vs, float te, float ve) =>
            ts == te ? new AnimationCurve(new Keyframe(ts, vs)) : new AnimationCurve(new Keyframe(ts, vs), new Keyframe(te, ve));
        public static AnimationCurve Constant(float ts, float te, float v) => new AnimationCurve(new Keyframe(ts, v), new Keyframe(te, v));

        public bool Equals(AnimationCurve o) => o is not null && preWrapMode == o.preWrapMode && postWrapMode == o.postWrapMode && m_Keys.AsSpan().SequenceEqual(o.m_Keys);
        public override bool Equals(object o) => o is AnimationCurve c && Equals(c);
        public override int GetHashCode() => m_Keys.Length;
    }
}
