// Stand-in for Unity Splines' Spline and BezierKnot: cubic Bezier curves between knots, with an arc-length table.
using System;
using System.Collections.Generic;
using Unity.Mathematics;

namespace UnityEngine.Splines
{
    [Serializable]
    public struct BezierKnot
    {
        public float3 Position, TangentIn, TangentOut;
        public quaternion Rotation;
        public BezierKnot(float3 position) : this(position, float3.zero, float3.zero, quaternion.identity) { }
        public BezierKnot(float3 position, float3 tangentIn, float3 tangentOut, quaternion rotation) { Position = position; TangentIn = tangentIn; TangentOut = tangentOut; Rotation = rotation; }
        internal Quaternion Rot { get { Quaternion q = Rotation; return q.x == 0 && q.y == 0 && q.z == 0 && q.w == 0 ? Quaternion.identity : q; } }
    }

    [Serializable]
    public class Spline
    {
        [SerializeField] List<BezierKnot> m_Knots = new List<BezierKnot>();
        /// <summary>
        /// In this stub the spline can be closed only through the constructor, since it has no
        /// public Closed property; Unity's Spline has one that can be read and set at any time.
        /// </summary>
        [SerializeField] bool m_Closed;
        public event Action changed;
        public Spline() { }
        public Spline(IEnumerable<BezierKnot> knots, bool closed = false) { m_Knots.AddRange(knots); m_Closed = closed; }

        public IEnumerable<BezierKnot> Knots => m_Knots;
        public int Count => m_Knots.Count;
        public BezierKnot this[int index] { get => m_Knots[index]; set { m_Knots[index] = value; Changed(); } }
        public void Add(BezierKnot knot) { m_Knots.Add(knot); Changed(); }
        public void Clear() { m_Knots.Clear(); Changed(); }
        public float GetLength() { Table(); return total; }
        void Changed() { table = null; changed?.Invoke(); }

        internal int CurveCount => m_Closed ? m_Knots.Count : Math.Max(m_Knots.Count - 1, 0);

        internal void Curve(int i, out Vector3 p0, out Vector3 p1, out Vector3 p2, out Vector3 p3)
        {
            BezierKnot a = m_Knots[i], b = m_Knots[(i + 1) % m_Knots.Count];
            p0 = a.Position; p3 = b.Position;
            p1 = p0 + a.Rot * (Vector3)a.TangentOut;
            p2 = p3 + b.Rot * (Vector3)b.TangentIn;
        }

        internal Vector3 Point(int i, float u)
        {
            Curve(i, out var p0, out var p1, out var p2, out var p3); float v = 1 - u;
            return v * v * v * p0 + 3 * v * v * u * p1 + 3 * v * u * u * p2 + u * u * u * p3;
        }

        internal Vector3 Tangent(int i, float u)
        {
            Curve(i, out var p0, out var p1, out var p2, out var p3); float v = 1 - u;
            return 3 * v * v * (p1 - p0) + 6 * v * u * (p2 - p1) + 3 * u * u * (p3 - p2);
        }

        internal Vector3 Up(int i, float u)
        {
            var up = Vector3.Slerp(m_Knots[i].Rot * Vector3.up, m_Knots[(i + 1) % m_Knots.Count].Rot * Vector3.up, u);
            var t = Tangent(i, u).normalized;
            var o = up - t * Vector3.Dot(up, t);
            return o.sqrMagnitude > 1e-10f ? o.normalized : up;
        }

        // Cumulative arc length at Samples+1 even steps of each curve's own parameter.
        internal const int Samples = 32;
        float[][] table; float total;
        void Table()
        {
            if (table != null) return;
            int n = CurveCount; table = new float[n][]; total = 0;
            for (int i = 0; i < n; i++)
            {
                var row = table[i] = new float[Samples + 1]; var prev = Point(i, 0); row[0] = total;
                for (int k = 1; k <= Samples; k++) { var p = Point(i, (float)k / Samples); total += (p - prev).magnitude; row[k] = total; prev = p; }
            }
        }

        /// <summary>Spline t (share of length) to a curve index and that curve's parameter.</summary>
        internal void ToCurve(float t, out int curve, out float u)
        {
            Table(); int n = CurveCount; curve = 0; u = 0;
            if (n == 0) return;
            float d = Mathf.Clamp01(t) * total;
            for (curve = 0; curve < n - 1 && table[curve][Samples] < d; curve++) { }
            var row = table[curve]; int k = 1;
            while (k < Samples && row[k] < d) k++;
            float seg = row[k] - row[k - 1];
            u = (k - 1 + (seg > 0 ? Mathf.Clamp01((d - row[k - 1]) / seg) : 0)) / Samples;
        }

        internal float FromCurve(int curve, float u)
        {
            Table(); if (total <= 0) return 0;
            float x = Mathf.Clamp01(u) * Samples; int k = Mathf.Min((int)x, Samples - 1); var row = table[curve];
            return Mathf.Lerp(row[k], row[k + 1], x - k) / total;
        }
    }
}
