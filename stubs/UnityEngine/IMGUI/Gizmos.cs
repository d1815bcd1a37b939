// Stand-in for Unity's Gizmos: draws nothing; each call is kept in Gizmos.drawn for a test to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static readonly List<(string call, Vector3 a, Vector3 b)> drawn = new List<(string, Vector3, Vector3)>();
        internal static void Reset() { drawn.Clear(); color = Color.white; matrix = Matrix4x4.identity; }

        public static void DrawLine(Vector3 from, Vector3 to) => drawn.Add((nameof(DrawLine), from, to));
        public static void DrawRay(Vector3 from, Vector3 direction) => drawn.Add((nameof(DrawRay), from, direction));
        public static void DrawRay(Ray r) => DrawRay(r.origin, r.direction);
        public static void DrawCube(Vector3 center, Vector3 size) => drawn.Add((nameof(DrawCube), center, size));
        public static void DrawWireCube(Vector3 center, Vector3 size) => drawn.Add((nameof(DrawWireCube), center, size));
        /// <summary>
        /// A sphere is recorded with its radius in every component of the second vector; no entry
        /// keeps the color or has Gizmos.matrix applied.
        /// </summary>
        public static void DrawSphere(Vector3 center, float radius) => drawn.Add((nameof(DrawSphere), center, Vector3.one * radius));
        public static void DrawWireSphere(Vector3 center, float radius) => drawn.Add((nameof(DrawWireSphere), center, Vector3.one * radius));
    }
}
