// Stand-in for Unity Splines' SplineContainer: holds splines and evaluates them in world space through its transform.
using System.Collections.Generic;
using Unity.Mathematics;

namespace UnityEngine.Splines
{
    public class SplineContainer : MonoBehaviour
    {
        [SerializeField] List<Spline> m_Splines = new List<Spline> { new Spline() };

        public Spline Spline
        {
            get => m_Splines.Count > 0 ? m_Splines[0] : null;
            set { if (m_Splines.Count == 0) m_Splines.Add(value); else m_Splines[0] = value; }
        }
        public IReadOnlyList<Spline> Splines { get => m_Splines; set => m_Splines = new List<Spline>(value); }

        public float3 EvaluatePosition(float t) => transform.TransformPoint(Spline.EvaluatePosition(t));
        public float3 EvaluateTangent(float t) => transform.localToWorldMatrix.MultiplyVector(Spline.EvaluateTangent(t));
        public float3 EvaluateUpVector(float t) => transform.TransformDirection(Spline.EvaluateUpVector(t)).normalized;
        public float CalculateLength() => SplineUtility.CalculateLength(Spline, transform.localToWorldMatrix);
    }
}

namespace SplineMesh { internal static class Marker { } }
