// Stand-in for Unity.Mathematics matrices and quaternion (column-major; float4x4 and quaternion convert to Matrix4x4/Quaternion).
using System;
using UnityEngine;

namespace Unity.Mathematics
{
    [Serializable]
    public struct float3x3
    {
        /// <summary>
        /// Only construction and identity exist here; Unity.Mathematics' float3x3 also has
        /// arithmetic, comparison and indexing operators.
        /// </summary>
        public float3 c0, c1, c2;
        public float3x3(float3 c0, float3 c1, float3 c2) { this.c0 = c0; this.c1 = c1; this.c2 = c2; }
        public float3x3(quaternion q)
        {
            Matrix4x4 m = Matrix4x4.Rotate(q);
            c0 = m.GetColumn(0).xyz(); c1 = m.GetColumn(1).xyz(); c2 = m.GetColumn(2).xyz();
        }
        public static readonly float3x3 identity = new float3x3(new float3(1, 0, 0), new float3(0, 1, 0), new float3(0, 0, 1));
    }

    [Serializable]
    public struct float3x4 : IEquatable<float3x4>
    {
        public float3 c0, c1, c2, c3;
        public float3x4(float3 c0, float3 c1, float3 c2, float3 c3) { this.c0 = c0; this.c1 = c1; this.c2 = c2; this.c3 = c3; }
        public bool Equals(float3x4 o) => c0.Equals(o.c0) && c1.Equals(o.c1) && c2.Equals(o.c2) && c3.Equals(o.c3);
        public override bool Equals(object o) => o is float3x4 m && Equals(m);
        /// <summary>
        /// HashCode.Combine is seeded per process, so these hash codes change between runs, unlike
        /// Unity.Mathematics, which hashes with math.hash.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(c0, c1, c2, c3);
    }

    [Serializable]
    public struct float4x4 : IEquatable<float4x4>
    {
        public float4 c0, c1, c2, c3;
        public float4x4(float4 c0, float4 c1, float4 c2, float4 c3) { this.c0 = c0; this.c1 = c1; this.c2 = c2; this.c3 = c3; }
        public float4x4(float3x3 r, float3 t) : this(new float4(r.c0, 0), new float4(r.c1, 0), new float4(r.c2, 0), new float4(t, 1)) { }
        public float4x4(quaternion q, float3 t) : this(new float3x3(q), t) { }
        public static readonly float4x4 identity = new float4x4(new float4(1, 0, 0, 0), new float4(0, 1, 0, 0), new float4(0, 0, 1, 0), new float4(0, 0, 0, 1));
        public static float4x4 Translate(float3 v) => new float4x4(float3x3.identity, v);
        public static float4x4 Scale(float3 s) => new float4x4(new float4(s.x, 0, 0, 0), new float4(0, s.y, 0, 0), new float4(0, 0, s.z, 0), new float4(0, 0, 0, 1));
        public static float4x4 TRS(float3 t, quaternion r, float3 s) => Matrix4x4.TRS(t, r, s);

        public static implicit operator float4x4(Matrix4x4 m) => new float4x4(m.GetColumn(0), m.GetColumn(1), m.GetColumn(2), m.GetColumn(3));
        public static implicit operator Matrix4x4(float4x4 m) => new Matrix4x4(m.c0, m.c1, m.c2, m.c3);
        // Component-wise, as in Unity.Mathematics (math.mul is the matrix product).
        public static float4x4 operator *(float4x4 a, float4x4 b) => new float4x4(a.c0 * b.c0, a.c1 * b.c1, a.c2 * b.c2, a.c3 * b.c3);
        public static float4x4 operator *(float4x4 a, float b) => new float4x4(a.c0 * b, a.c1 * b, a.c2 * b, a.c3 * b);
        // The game multiplies Matrix4x4 * float4x4 as matrices (Matrix4x4's product); this resolves that call.
        public static Matrix4x4 operator *(Matrix4x4 a, float4x4 b) => a * (Matrix4x4)b;
        public bool Equals(float4x4 o) => c0.Equals(o.c0) && c1.Equals(o.c1) && c2.Equals(o.c2) && c3.Equals(o.c3);
        public override bool Equals(object o) => o is float4x4 m && Equals(m);
        public override int GetHashCode() => HashCode.Combine(c0, c1, c2, c3);
    }

    [Serializable]
    public struct quaternion : IEquatable<quaternion>
    {
        public float4 value;
        public quaternion(float x, float y, float z, float w) { value = new float4(x, y, z, w); }
        public quaternion(float4 v) { value = v; }
        public quaternion(float3x3 m) : this(Quaternion.FromAxes(m.c0, m.c1, m.c2)) { }
        quaternion(Quaternion q) : this(q.x, q.y, q.z, q.w) { }
        public static readonly quaternion identity = new quaternion(0, 0, 0, 1);
        public static implicit operator Quaternion(quaternion q) => new Quaternion(q.value.x, q.value.y, q.value.z, q.value.w);
        public static implicit operator quaternion(Quaternion q) => new quaternion(q.x, q.y, q.z, q.w);
        public static quaternion LookRotation(float3 forward, float3 up) => Quaternion.LookRotation(forward, up);
        public static quaternion LookRotationSafe(float3 forward, float3 up) =>
            math.lengthsq(forward) < 1e-12f || math.lengthsq(math.cross(forward, up)) < 1e-12f ? identity : LookRotation(forward, up);
        public bool Equals(quaternion o) => value.Equals(o.value);
        public override bool Equals(object o) => o is quaternion q && Equals(q);
        public override int GetHashCode() => value.GetHashCode();
    }

    static class Vector4Ext { public static float3 xyz(this Vector4 v) => new float3(v.x, v.y, v.z); }
}
