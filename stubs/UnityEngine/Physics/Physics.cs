// Stand-in for Unity's Physics: gravity, ray/sphere casts and overlaps answered from collider shapes, and the fixed step
// that moves bodies, pushes them out of solids and sends the trigger and collision messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = ~IgnoreRaycastLayer, AllLayers = ~0;
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static bool queriesHitTriggers { get; set; } = true;
        static readonly int[] layerIgnore = new int[32];
        static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

        public static void IgnoreLayerCollision(int a, int b, bool ignore = true)
        {
            if (ignore) { layerIgnore[a] |= 1 << b; layerIgnore[b] |= 1 << a; } else { layerIgnore[a] &= ~(1 << b); layerIgnore[b] &= ~(1 << a); }
        }
        public static bool GetIgnoreLayerCollision(int a, int b) => (layerIgnore[a] & (1 << b)) != 0;

        // ---- queries ----
        static IEnumerable<(Collider c, PhysShape s)> Candidates(int mask, QueryTriggerInteraction q)
        {
            bool triggers = q == QueryTriggerInteraction.Collide || q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers;
            foreach (var c in Object.FindObjectsOfType<Collider>())
                if (c.enabled && (triggers || !c.isTrigger) && (mask & (1 << c.gameObject.layer)) != 0 && c.Shape(out var s)) yield return (c, s);
        }

        static List<RaycastHit> Cast(Vector3 origin, float radius, Vector3 direction, float maxDistance, int mask, QueryTriggerInteraction q)
        {
            var hits = new List<RaycastHit>();
            if (direction.sqrMagnitude < 1e-12f) return hits;
            var d = direction.normalized;
            foreach (var (c, s) in Candidates(mask, q))
                if (s.Cast(origin, d, radius, maxDistance, out var t, out var n, out var p))
                    hits.Add(new RaycastHit { collider = c, point = p, normal = n, distance = t });
            return hits;
        }

        static bool First(List<RaycastHit> hits, out RaycastHit hit)
        {
            hit = default;
            if (hits.Count == 0) return false;
            hit = hits.OrderBy(h => h.distance).First();
            return true;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => First(Cast(origin, 0, direction, maxDistance, layerMask, queryTriggerInteraction), out hitInfo);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Raycast(origin, direction, out _, maxDistance, layerMask, queryTriggerInteraction);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Cast(origin, 0, direction, maxDistance, layerMask, queryTriggerInteraction).ToArray();
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => RaycastAll(ray.origin, ray.direction, maxDistance, layerMask, queryTriggerInteraction);
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => First(Cast(origin, radius, direction, maxDistance, layerMask, queryTriggerInteraction), out hitInfo);
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Cast(origin, radius, direction, maxDistance, layerMask, queryTriggerInteraction).ToArray();
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => SphereCast(ray.origin, radius, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var probe = PhysShape.Capsule(position, position, radius);
            return Candidates(layerMask, queryTriggerInteraction).Where(x => PhysShape.Overlap(probe, x.s, 0, out _, out var depth, out _) && depth >= 0).Select(x => x.c).ToArray();
        }
        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => OverlapSphere(position, radius, layerMask, queryTriggerInteraction).Length > 0;

        // ---- simulation ----
        class Contact { public bool trigger; public Collision forA, forB; }
        static Dictionary<(Collider a, Collider b), Contact> pairs = new Dictionary<(Collider, Collider), Contact>();

        internal static void Reset()
        {
            gravity = new Vector3(0, -9.81f, 0); queriesHitTriggers = true;
            pairs.Clear(); ignored.Clear(); System.Array.Clear(layerIgnore, 0, 32);
        }

        internal static void Step(float dt)
        {
            foreach (var rb in Object.FindObjectsOfType<Rigidbody>()) rb.Integrate(dt);
            AI.NavMeshAgent.StepAll(dt);

            var cols = new List<Collider>(); var shapes = new List<PhysShape>(); var bodies = new List<Rigidbody>();
            foreach (var c in Object.FindObjectsOfType<Collider>())
                if (c.enabled && c.Shape(out var s)) { cols.Add(c); shapes.Add(s); bodies.Add(c.attachedRigidbody); }
            var now = new Dictionary<(Collider, Collider), Contact>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider A = cols[i], B = cols[j]; Rigidbody ra = bodies[i], rb = bodies[j];
                    // Rigidbody.detectCollisions is never checked here, so a body with it turned
                    // off still collides and triggers. In Unity, such a body is left out of
                    // contacts.
                    if (ra == null && rb == null || ra == rb || ignored.Contains((A, B)) || GetIgnoreLayerCollision(A.gameObject.layer, B.gameObject.layer)) continue;
                    bool trigger = A.isTrigger || B.isTrigger, dynA = ra != null && ra.Dynamic, dynB = rb != null && rb.Dynamic;
                    if (!trigger && !dynA && !dynB) continue;
                    float offset = A.contactOffset + B.contactOffset;
                    if (!shapes[i].Bounds(offset).Intersects(shapes[j].Bounds(offset))) continue;
                    if (!PhysShape.Overlap(shapes[i], shapes[j], trigger ? 0 : offset, out var n, out var depth, out var point)) continue;
                    var key = Key(A, B);
                    if (trigger) { now[key] = new Contact { trigger = true }; continue; }
                    Vector3 va = ra != null ? ra.velocity : Vector3.zero, vb = rb != null ? rb.velocity : Vector3.zero;
                    Vector3 impulse = Vector3.zero;
                    if (depth > 0)
                    {
                        float ia = dynA ? 1 / ra.mass : 0, ib = dynB ? 1 / rb.mass : 0;
                        if (dynA) Push(ra, n * depth * ia / (ia + ib), cols, shapes, bodies);
                        if (dynB) Push(rb, -n * depth * ib / (ia + ib), cols, shapes, bodies);
                        // Only the normal part of the relative velocity changes. Material friction
                        // is never applied, whereas Unity's dynamic and static friction slow
                        // sliding contacts.
                        float vn = Vector3.Dot(va - vb, n);
                        if (vn < 0)
                        {
                            // Bounce applies only above a closing speed of 2. That matches Unity's
                            // default bounce threshold, but here it is fixed, with no
                            // Physics.bounceThreshold to change it.
                            float e = -vn > 2 ? Bounce(A.sharedMaterial, B.sharedMaterial) : 0;
                            float jn = -(1 + e) * vn / (ia + ib);
                            if (dynA) ra.velocity = va + n * jn * ia;
                            if (dynB) rb.velocity = vb - n * jn * ib;
                            impulse = n * jn;
                        }
                    }
                    now[key] = new Contact
                    {
                        forA = Hit(A, B, rb, vb - va, impulse, n, point, -depth),
                        forB = Hit(B, A, ra, va - vb, -impulse, -n, point, -depth),
                    };
                    if (key.Item1 != A) (now[key].forA, now[key].forB) = (now[key].forB, now[key].forA);
                }

            var old = pairs; pairs = now;
            foreach (var kv in now) Send(kv.Key, kv.Value, old.ContainsKey(kv.Key) ? "Stay" : "Enter");
            foreach (var kv in old) if (!now.ContainsKey(kv.Key) && Present(kv.Key.a) && Present(kv.Key.b)) Send(kv.Key, kv.Value, "Exit");
        }

        // Unity sends no exit message for a pair whose collider was destroyed, disabled or deactivated.
        static bool Present(Collider c) => c && c.enabled && c.gameObject.activeInHierarchy;

        static (Collider, Collider) Key(Collider a, Collider b) => a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);

        static void Push(Rigidbody body, Vector3 d, List<Collider> cols, List<PhysShape> shapes, List<Rigidbody> bodies)
        {
            body.transform.position += d;
            for (int k = 0; k < cols.Count; k++) if (bodies[k] == body) { var s = shapes[k]; s.Move(d); shapes[k] = s; }
        }

        static float Bounce(PhysicMaterial a, PhysicMaterial b)
        {
            float x = a != null ? a.bounciness : 0, y = b != null ? b.bounciness : 0;
            // The higher enum value wins, so Minimum outranks Multiply here. Unity ranks them
            // Average, Minimum, Multiply, Maximum, from lowest to highest priority.
            var mode = (PhysicMaterialCombine)Mathf.Max((int)(a != null ? a.bounceCombine : 0), (int)(b != null ? b.bounceCombine : 0));
            return mode == PhysicMaterialCombine.Multiply ? x * y : mode == PhysicMaterialCombine.Minimum ? Mathf.Min(x, y) : mode == PhysicMaterialCombine.Maximum ? Mathf.Max(x, y) : (x + y) / 2;
        }

        static Collision Hit(Collider self, Collider other, Rigidbody otherBody, Vector3 relative, Vector3 impulse, Vector3 normal, Vector3 point, float separation)
            => new Collision
            {
                collider = other, rigidbody = otherBody, relativeVelocity = relative, impulse = impulse,
                contacts = new[] { new ContactPoint { point = point, normal = normal, separation = separation, thisCollider = self, otherCollider = other } },
            };

        static void Send((Collider a, Collider b) key, Contact c, string phase)
        {
            if (c.trigger) { Tell(key.a, "OnTrigger" + phase, key.b); Tell(key.b, "OnTrigger" + phase, key.a); }
            else { Tell(key.a, "OnCollision" + phase, c.forA); Tell(key.b, "OnCollision" + phase, c.forB); }
        }

        // Unity tells the collider's object and, if another, its rigidbody's object.
        static void Tell(Collider c, string message, object arg)
        {
            if (c == null) return;
            var go = c.gameObject;
            if (go != null && go.activeInHierarchy) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
            var rb = c.attachedRigidbody;
            if (rb != null && rb.gameObject != go && rb.gameObject.activeInHierarchy) rb.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
        }
    }

    public static partial class StandIn
    {
        static partial void PhysicsStep(float dt) => Physics.Step(dt);
        static partial void ResetPhysics() => Physics.Reset();
    }
}
