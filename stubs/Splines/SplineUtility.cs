// Stand-in for Unity Splines' SplineUtility: evaluation by length share, nearest point and length, in the spline's space.
using Unity.Mathematics;

namespace UnityEngine.Splines
{
    public static class SplineUtility
    {
        public static float3 EvaluatePosition(this Spline spline, float t)
        {
            if (spline.CurveCount == 0) return spline.Count > 0 ? spline[0].Position : float3.zero;
            spline.ToCurve(t, out var i, out var u); return spline.Point(i, u);
        }
        public static float3 EvaluateTangent(this Spline spline, float t)
        {
            if (spline.CurveCount == 0) return float3.zero;
            spline.ToCurve(t, out var i, out var u); return spline.Tangent(i, u);
        }
        public static float3 EvaluateUpVector(this Spline spline, float t)
        {
            if (spline.CurveCount == 0) return (float3)Vector3.up;
            spline.ToCurve(t, out var i, out var u); return spline.Up(i, u);
        }
        public static bool Evaluate(this Spline spline, float t, out float3 position, out float3 tangent, out float3 upVector)
        {
            position = EvaluatePosition(spline, t); tangent = EvaluateTangent(spline, t); upVector = EvaluateUpVector(spline, t);
            return spline.CurveCount > 0;
        }

        public static float CalculateLength(Spline spline, Matrix4x4 transform)
        {
            float len = 0;
            for (int i = 0; i < spline.CurveCount; i++)
            {
                var prev = transform.MultiplyPoint3x4(spline.Point(i, 0));
                for (int k = 1; k <= Spline.Samples; k++) { var p = transform.MultiplyPoint3x4(spline.Point(i, (float)k / Spline.Samples)); len += (p - prev).magnitude; prev = p; }
            }
            return len;
        }

        /// <summary>Closest point by sampling each curve at resolution*8 steps, then narrowing around the best `iterations` times.</summary>
        public static float GetNearestPoint(Spline spline, float3 point, out float3 nearest, out float t, int resolution = 4, int iterations = 2)
        {
            Vector3 p = point; nearest = EvaluatePosition(spline, 0); t = 0;
            float best = ((Vector3)nearest - p).sqrMagnitude;
            int steps = Mathf.Max(resolution, 1) * 8;
            for (int i = 0; i < spline.CurveCount; i++)
            {
                float lo = 0, hi = 1;
                for (int it = 0; it <= iterations; it++)
                {
                    float bu = lo, bd = float.MaxValue;
                    for (int k = 0; k <= steps; k++)
                    {
                        float u = Mathf.Lerp(lo, hi, (float)k / steps), d = (spline.Point(i, u) - p).sqrMagnitude;
                        if (d < bd) { bd = d; bu = u; }
                    }
                    if (bd < best) { best = bd; nearest = spline.Point(i, bu); t = spline.FromCurve(i, bu); }
                    float w = (hi - lo) / steps; lo = Mathf.Max(0, bu - w); hi = Mathf.Min(1, bu + w);
                }
            }
            return Mathf.Sqrt(best);
        }
    }
}
