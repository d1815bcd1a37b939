// Stand-in for Unity's colliders: each gives a world shape (oriented box, or segment swept by a radius) for queries and contacts.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public float contactOffset = 0.01f;
        public PhysicMaterial sharedMaterial;
        public PhysicMaterial material { get => sharedMaterial; set => sharedMaterial = value; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        /// <summary>
        /// The shape is used even when the collider or its GameObject is disabled. Unity returns an
        /// empty box in that case.
        /// </summary>
        public Bounds bounds => Shape(out var s) ? s.Bounds(0) : new Bounds(transform.position, Vector3.zero);
        public Vector3 ClosestPoint(Vector3 position) => Shape(out var s) ? s.Closest(position) : position;
        internal virtual bool Shape(out PhysShape s) { s = default; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        internal override bool Shape(out PhysShape s) { s = PhysShape.Box(transform, center, size); return true; }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal override bool Shape(out PhysShape s)
        {
            var l = transform.lossyScale; var c = transform.TransformPoint(center);
            s = PhysShape.Capsule(c, c, radius * Mathf.Max(Mathf.Abs(l.x), Mathf.Max(Mathf.Abs(l.y), Mathf.Abs(l.z))));
            return true;
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2;
        public int direction = 1;
        internal override bool Shape(out PhysShape s)
        {
            var l = transform.lossyScale; var a = new Vector3(Mathf.Abs(l.x), Mathf.Abs(l.y), Mathf.Abs(l.z));
            var axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
            float r = radius * Mathf.Max(direction == 0 ? 0 : a.x, Mathf.Max(direction == 1 ? 0 : a.y, direction == 2 ? 0 : a.z));
            float half = Mathf.Max(height * a[direction] / 2 - r, 0);
            var c = transform.TransformPoint(center); var d = transform.rotation * axis * half;
            s = PhysShape.Capsule(c - d, c + d, r);
            return true;
        }
    }

    /// <summary>Stands in as the oriented box of its mesh's bounds.</summary>
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex;
        internal override bool Shape(out PhysShape s)
        {
            s = default;
            if (sharedMesh == null) return false;
            var b = sharedMesh.bounds;
            s = PhysShape.Box(transform, b.center, b.size);
            return true;
        }
    }

    public class WheelCollider : Collider { public Vector3 center; public float radius = 0.5f; }

    /// <summary>A world shape: an oriented box (r = 0) or the points within r of the segment a-b.</summary>
    internal struct PhysShape
    {
        public bool box;
        public Vector3 c, ax, ay, az, h, a, b;
        public float r;

        public static PhysShape Box(Transform t, Vector3 center, Vector3 size)
        {
            var q = t.rotation; var l = t.lossyScale;
            return new PhysShape { box = true, c = t.TransformPoint(center), ax = q * Vector3.right, ay = q * Vector3.up, az = q * Vector3.forward,
                h = new Vector3(Mathf.Abs(size.x * l.x), Mathf.Abs(size.y * l.y), Mathf.Abs(size.z * l.z)) / 2 };
        }
        public static PhysShape Capsule(Vector3 a, Vector3 b, float r) => new PhysShape { a = a, b = b, c = (a + b) / 2, r = r };

        public void Move(Vector3 d) { c += d; a += d; b += d; }

        /// <summary>Closest point of the core (box or segment) to p.</summary>
        public Vector3 Core(Vector3 p)
        {
            if (box)
            {
                var d = p - c;
                return c + ax * Mathf.Clamp(Vector3.Dot(d, ax), -h.x, h.x) + ay * Mathf.Clamp(Vector3.Dot(d, ay), -h.y, h.y) + az * Mathf.Clamp(Vector3.Dot(d, az), -h.z, h.z);
            }
            var s = b - a; float len = s.sqrMagnitude;
            return len < 1e-12f ? a : a + s * Mathf.Clamp01(Vector3.Dot(p - a, s) / len);
        }

        public Vector3 Closest(Vector3 p)
        {
            var q = Core(p); var d = p - q; float m = d.magnitude;
            return m <= r ? p : q + d / m * r;
        }

        public float Distance(Vector3 p) => (p - Core(p)).magnitude - r;

        public void Project(Vector3 n, out float min, out float max)
        {
            float m, e;
            if (box) { m = Vector3.Dot(c, n); e = h.x * Mathf.Abs(Vector3.Dot(ax, n)) + h.y * Mathf.Abs(Vector3.Dot(ay, n)) + h.z * Mathf.Abs(Vector3.Dot(az, n)); min = m - e; max = m + e; return; }
            m = Vector3.Dot(a, n); e = Vector3.Dot(b, n);
            min = Mathf.Min(m, e) - r; max = Mathf.Max(m, e) + r;
        }

        public Bounds Bounds(float grow)
        {
            var e = new Vector3(0, 0, 0);
            for (int i = 0; i < 3; i++) { var n = Vector3.zero; n[i] = 1; Project(n, out var lo, out var hi); e[i] = (hi - lo) / 2 + grow; }
            var mid = box ? c : (a + b) / 2;
            return new Bounds(mid, e * 2);
        }

        /// <summary>First hit of a sphere of radius rad cast from o along unit d within max; origin already inside gives none.</summary>
        public bool Cast(Vector3 o, Vector3 d, float rad, float max, out float t, out Vector3 normal, out Vector3 point)
        {
            t = 0; normal = point = Vector3.zero;
            if (box && rad == 0)
            {
                Vector3 lo = new Vector3(Vector3.Dot(o - c, ax), Vector3.Dot(o - c, ay), Vector3.Dot(o - c, az)), ld = new Vector3(Vector3.Dot(d, ax), Vector3.Dot(d, ay), Vector3.Dot(d, az));
                float tin = float.NegativeInfinity, tout = float.PositiveInfinity; int axis = -1; float sign = 0;
                for (int i = 0; i < 3; i++)
                {
                    if (Mathf.Abs(ld[i]) < 1e-9f) { if (Mathf.Abs(lo[i]) > h[i]) return false; continue; }
                    float t1 = (-h[i] - lo[i]) / ld[i], t2 = (h[i] - lo[i]) / ld[i];
                    if (t1 > t2) { var x = t1; t1 = t2; t2 = x; }
                    if (t1 > tin) { tin = t1; axis = i; sign = ld[i] > 0 ? -1 : 1; }
                    tout = Mathf.Min(tout, t2);
                }
                if (axis < 0 || tin > tout || tin < 0 || tin > max) return false;
                t = tin; point = o + d * t;
                normal = (axis == 0 ? ax : axis == 1 ? ay : az) * sign;
                return true;
            }
            if (Distance(o) - rad <= 0) return false;
            for (int i = 0; i < 256 && t <= max; i++)
            {
                var p = o + d * t; float s = Distance(p) - rad;
                if (s < 1e-4f)
                {
                    var q = Core(p); normal = (p - q).normalized; point = q + normal * r;
                    return true;
                }
                t += s;
            }
            return false;
        }

        /// <summary>Whether A and B touch (within offset); n points from B to A, depth &gt; 0 is penetration.</summary>
        public static bool Overlap(in PhysShape A, in PhysShape B, float offset, out Vector3 n, out float depth, out Vector3 point)
        {
            Vector3 p = A.c, q = B.Core(p);
            for (int i = 0; i < 16; i++) { p = A.Core(q); q = B.Core(p); }
            var d = p - q; float dist = d.magnitude;
            if (dist > 1e-4f)
            {
                n = d / dist; depth = A.r + B.r - dist; point = q + n * B.r;
                return depth > -offset;
            }
            // Cores intersect: least-penetration axis among the world axes, both boxes' axes and the centre line.
            point = p; n = Vector3.up; depth = float.MaxValue;
            var axes = new[] { Vector3.right, Vector3.up, Vector3.forward, A.ax, A.ay, A.az, B.ax, B.ay, B.az, (A.c - B.c).normalized };
            foreach (var x in axes)
            {
                if (x.sqrMagnitude < 0.5f) continue;
                A.Project(x, out var amin, out var amax); B.Project(x, out var bmin, out var bmax);
                float up = bmax - amin, down = amax - bmin;
                if (up < depth) { depth = up; n = x; }
                if (down < depth) { depth = down; n = -x; }
            }
            return depth > -offset;
        }
    }
}
