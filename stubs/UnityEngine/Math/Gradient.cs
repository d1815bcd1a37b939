// Stand-in for UnityEngine.Gradient: colour and alpha keys with blend/fixed evaluation.
using System;

namespace UnityEngine
{
    public enum GradientMode { Blend = 0, Fixed = 1, PerceptualBlend = 2 }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color; public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha, time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    [Serializable]
    public class Gradient
    {
        [SerializeField] GradientColorKey[] m_Color = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        [SerializeField] GradientAlphaKey[] m_Alpha = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        public GradientMode mode = GradientMode.Blend;

        public GradientColorKey[] colorKeys { get => (GradientColorKey[])m_Color.Clone(); set => m_Color = Sorted(value, k => k.time); }
        public GradientAlphaKey[] alphaKeys { get => (GradientAlphaKey[])m_Alpha.Clone(); set => m_Alpha = Sorted(value, k => k.time); }
        static T[] Sorted<T>(T[] keys, Func<T, float> time) { var k = (T[])keys.Clone(); Array.Sort(k, (p, q) => time(p).CompareTo(time(q))); return k; }

        public Color Evaluate(float t)
        {
            Color c = Sample(m_Color, t, k => k.time, k => (Vector4)k.color);
            c.a = Sample(m_Alpha, t, k => k.time, k => new Vector4(k.alpha, 0, 0, 0)).x;
            return c;
        }
        Vector4 Sample<T>(T[] k, float t, Func<T, float> time, Func<T, Vector4> val)
        {
            if (k.Length == 0) return Vector4.one;
            if (t <= time(k[0])) return val(k[0]);
            for (int i = 1; i < k.Length; i++)
                if (t <= time(k[i]))
                {
                    if (mode == GradientMode.Fixed) return val(k[i]);
                    // PerceptualBlend reaches this same linear blend of RGBA values in this stub,
                    // whereas Unity blends that mode in a perceptual colour space.
                    float u = (t - time(k[i - 1])) / (time(k[i]) - time(k[i - 1]));
                    return Vector4.Lerp(val(k[i - 1]), val(k[i]), u);
                }
            return val(k[k.Length - 1]);
        }
    }
}
