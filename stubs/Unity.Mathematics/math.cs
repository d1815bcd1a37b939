// Stand-in for Unity.Mathematics.math: the static maths functions the game and spline code call.
using System;
using UnityEngine;

namespace Unity.Mathematics
{
    public static class math
    {
        public const float PI = MathF.PI;

        public static float2 float2(float x, float y) => new float2(x, y);
        public static float3 float3(float x, float y, float z) => new float3(x, y, z);
        public static float3 float3(float v) => new float3(v);
        public static float4 float4(float x, float y, float z, float w) => new float4(x, y, z, w);
        public static float4 float4(float3 xyz, float w) => new float4(xyz, w);
        public static float3x3 float3x3(float3 c0, float3 c1, float3 c2) => new float3x3(c0, c1, c2);
        public static float3x4 float3x4(float3 c0, float3 c1, float3 c2, float3 c3) => new float3x4(c0, c1, c2, c3);
        public static float4x4 float4x4(float4 c0, float4 c1, float4 c2, float4 c3) => new float4x4(c0, c1, c2, c3);
        public static quaternion quaternion(float x, float y, float z, float w) => new quaternion(x, y, z, w);

        public static float3 up() => new float3(0, 1, 0);
        public static float3 down() => new float3(0, -1, 0);
        public static float3 right() => new float3(1, 0, 0);
        public static float3 left() => new float3(-1, 0, 0);
        public static float3 forward() => new float3(0, 0, 1);
        public static float3 back() => new float3(0, 0, -1);

        public static int abs(int v) => Math.Abs(v);
        public static float abs(float v) => MathF.Abs(v);
        public static float2 abs(float2 v) => new float2(MathF.Abs(v.x), MathF.Abs(v.y));
        public static float3 abs(float3 v) => new float3(MathF.Abs(v.x), MathF.Abs(v.y), MathF.Abs(v.z));
        public static float4 abs(float4 v) => new float4(MathF.Abs(v.x), MathF.Abs(v.y), MathF.Abs(v.z), MathF.Abs(v.w));
        public static bool any(bool2 v) => v.x || v.y;
        public static bool any(bool3 v) => v.x || v.y || v.z;
        public static bool any(bool4 v) => v.x || v.y || v.z || v.w;
        public static bool all(bool2 v) => v.x && v.y;
        public static bool all(bool3 v) => v.x && v.y && v.z;
        public static bool all(bool4 v) => v.x && v.y && v.z && v.w;

        public static float min(float a, float b) => MathF.Min(a, b);
        public static float max(float a, float b) => MathF.Max(a, b);
        public static int min(int a, int b) => Math.Min(a, b);
        public static int max(int a, int b) => Math.Max(a, b);
        public static float3 min(float3 a, float3 b) => new float3(MathF.Min(a.x, b.x), MathF.Min(a.y, b.y), MathF.Min(a.z, b.z));
        public static float3 max(float3 a, float3 b) => new float3(MathF.Max(a.x, b.x), MathF.Max(a.y, b.y), MathF.Max(a.z, b.z));
        public static float clamp(float v, float a, float b) => MathF.Max(a, MathF.Min(b, v));
        public static int clamp(int v, int a, int b) => Math.Max(a, Math.Min(b, v));
        public static float3 clamp(float3 v, float3 a, float3 b) => max(a, min(b, v));
        public static float lerp(float a, float b, float t) => a + (b - a) * t;
        public static float3 lerp(float3 a, float3 b, float t) => a + (b - a) * t;
        public static float4 lerp(float4 a, float4 b, float t) => a + (b - a) * t;
        public static float sin(float v) => MathF.Sin(v);
        public static float floor(float v) => MathF.Floor(v);
        public static float sign(float v) => v > 0 ? 1 : v < 0 ? -1 : 0;

        public static float dot(float2 a, float2 b) => a.x * b.x + a.y * b.y;
        public static float dot(float3 a, float3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static float dot(float4 a, float4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        public static float3 cross(float3 a, float3 b) => new float3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static float lengthsq(float3 v) => dot(v, v);
        public static float length(float2 v) => MathF.Sqrt(dot(v, v));
        public static float length(float3 v) => MathF.Sqrt(dot(v, v));
        public static float distance(float3 a, float3 b) => length(b - a);
        public static float3 normalize(float3 v) => v / length(v);

        public static float4x4 mul(float4x4 a, float4x4 b) => (Matrix4x4)a * (Matrix4x4)b;
        public static float4 mul(float4x4 a, float4 b) => (Matrix4x4)a * (Vector4)b;
        public static float3 mul(float3x3 a, float3 b) => a.c0 * b.x + a.c1 * b.y + a.c2 * b.z;
        public static quaternion mul(quaternion a, quaternion b) => (Quaternion)a * (Quaternion)b;
        public static float3 mul(quaternion q, float3 v) => (Quaternion)q * (Vector3)v;
        public static float3 rotate(quaternion q, float3 v) => (Quaternion)q * (Vector3)v;
        public static float3 rotate(float4x4 m, float3 v) => ((Matrix4x4)m).MultiplyVector(v);
        /// <summary>
        /// Matrix4x4.MultiplyPoint divides x, y and z by the transformed w. A projective matrix
        /// therefore gives a different point here than in Unity.Mathematics, whose transform keeps
        /// the product's xyz without dividing. For affine matrices w is 1 and the two agree.
        /// </summary>
        public static float3 transform(float4x4 m, float3 p) => ((Matrix4x4)m).MultiplyPoint(p);
        public static float4x4 inverse(float4x4 m) => ((Matrix4x4)m).inverse;
        public static quaternion inverse(quaternion q) => Quaternion.Inverse(q);
        /// <summary>
        /// Through Quaternion.normalized, a quaternion too close to zero becomes the identity.
        /// Unity.Mathematics' normalize scales by the reciprocal square root of the length instead,
        /// so a zero quaternion gives NaN components there.
        /// </summary>
        public static quaternion normalize(quaternion q) => ((Quaternion)q).normalized;
    }
}
