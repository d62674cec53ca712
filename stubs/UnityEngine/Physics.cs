// Stand-in for Unity's physics: raycasts against box colliders, and a small 2D step in which
// Rigidbody2D falls under gravity and overlapping colliders send OnTriggerEnter2D,
// OnCollisionEnter2D, OnTriggerStay and OnTriggerExit. Boxes are axis-aligned.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        /// <summary>
        /// Unity's Ray constructor normalizes the direction; this one keeps it as given, so
        /// GetPoint and hit distances scale with its length.
        /// </summary>
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 GetPoint(float d) => origin + direction * d;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual (Vector3 min, Vector3 max) Bounds() => (transform.position, transform.position);
        internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override (Vector3, Vector3) Bounds() => Box(transform, center, size);

        internal static (Vector3, Vector3) Box(Transform t, Vector3 center, Vector3 size)
        {
            var s = t.lossyScale;
            var c = t.position + t.rotation * Vector3.Scale(s, center);
            var h = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
            var e = t.eulerAngles.z;
            // Rotation is honoured only as a quarter turn about z, which swaps the half-extents;
            // Unity's box colliders follow any rotation.
            if (Math.Abs(e - 90) < 1 || Math.Abs(e - 270) < 1) h = new Vector3(h.y, h.x, h.z);
            return (c - h, c + h);
        }
    }

    public static class Physics
    {
        /// <summary>The nearest active 3D collider that the ray passes through (2D colliders are Physics2D's).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = ~4)
        {
            hit = default;
            float best = float.PositiveInfinity;
            foreach (var g in Engine.AllObjects())
            {
                if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0) continue;
                foreach (var c in g.components.OfType<Collider>())
                {
                    if (!c.Live || c is Collider2D) continue;
                    var (min, max) = c.Bounds();
                    if (Slab(ray, min, max, out float d) && d <= maxDistance && d < best)
                    {
                        best = d;
                        hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) };
                    }
                }
            }
            return hit.collider != null;
        }

        static bool Slab(Ray r, Vector3 min, Vector3 max, out float dist)
        {
            float t0 = float.NegativeInfinity, t1 = float.PositiveInfinity;
            float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            dist = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
                float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
                t0 = Math.Max(t0, Math.Min(a, b)); t1 = Math.Min(t1, Math.Max(a, b));
            }
            if (t1 < Math.Max(t0, 0)) return false;
            // A ray that starts inside a box hits it at distance 0 here, whereas Unity's Raycast
            // does not report colliders that contain its origin.
            dist = Math.Max(t0, 0);
            return true;
        }
    }

    public class Collider2D : Collider
    {
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override (Vector3, Vector3) Bounds() => BoxCollider.Box(transform, offset, new Vector3(size.x, size.y, float.PositiveInfinity));
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        /// <summary>
        /// The circle is tested as its bounding square, so its corners count as overlap, unlike
        /// Unity's round shape.
        /// </summary>
        internal override (Vector3, Vector3) Bounds() => BoxCollider.Box(transform, offset, new Vector3(radius * 2, radius * 2, float.PositiveInfinity));
    }

    /// <summary>A 3D body: only marks its colliders as moving, so their trigger messages are sent.</summary>
    public class Rigidbody : Component
    {
        /// <summary>
        /// Kinematic by default here; Unity's Rigidbody starts non-kinematic.
        /// </summary>
        public bool isKinematic = true;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool isKinematic;
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b) =>
            a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y;

        /// <summary>Moves the bodies, then sends the contact messages of the overlaps that began,
        /// stayed or ended. A body that hits a solid collider without a moving body stops on it;
        /// two falling bodies keep their speeds.</summary>
        internal static void Step(float dt)
        {
            var all = Engine.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToList();
            foreach (var body in Engine.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody2D>()).ToList())
            {
                if (body.isKinematic || body.destroyed) continue;
                body.velocity += gravity * (body.gravityScale * dt);
                body.transform.position += (Vector3)(body.velocity * dt);
            }
            var now = new HashSet<(Collider, Collider)>();
            var index = all.Select((c, i) => (c, i)).ToDictionary(x => x.c, x => x.i);
            foreach (var a in all.Where(c => c.gameObject.GetComponent<Rigidbody2D>() != null || c.gameObject.GetComponent<Rigidbody>() != null))
                foreach (var b in all)
                {
                    if (a.gameObject == b.gameObject || (a is Collider2D) != (b is Collider2D)) continue;
                    var pair = index[a] < index[b] ? (a, b) : (b, a);
                    if (!now.Contains(pair) && Overlap(a.Bounds(), b.Bounds())) now.Add(pair);
                }
            foreach (var (a, b) in now)
            {
                bool began = !touching.Contains((a, b));
                if (a is Collider2D a2 && b is Collider2D b2)
                {
                    // Only enter messages go to 2D pairs; Unity also sends OnTriggerStay2D,
                    // OnTriggerExit2D, OnCollisionStay2D and OnCollisionExit2D.
                    if (!began) continue;
                    if (a.isTrigger || b.isTrigger) { Send(a, "OnTriggerEnter2D", b); Send(b, "OnTriggerEnter2D", a); }
                    else
                    {
                        var (ra, rb) = (a.gameObject.GetComponent<Rigidbody2D>(), b.gameObject.GetComponent<Rigidbody2D>());
                        // Solid contact only zeroes velocity and leaves the bodies overlapping,
                        // while Unity pushes them apart.
                        if (ra != null && (rb == null || rb.isKinematic)) ra.velocity = Vector2.zero;
                        if (rb != null && (ra == null || ra.isKinematic)) rb.velocity = Vector2.zero;
                        Send(a, "OnCollisionEnter2D", new Collision2D { collider = b2 });
                        Send(b, "OnCollisionEnter2D", new Collision2D { collider = a2 });
                    }
                }
                else if (a.isTrigger || b.isTrigger)
                {
                    string m = began ? "OnTriggerEnter" : "OnTriggerStay";
                    Send(a, m, b); Send(b, m, a);
                }
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
                if (!(a is Collider2D) && (a.isTrigger || b.isTrigger) && !a.destroyed && !b.destroyed)
                { Send(a, "OnTriggerExit", b); Send(b, "OnTriggerExit", a); }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Send(Collider c, string message, object arg)
        {
            if (c.destroyed || c.gameObject.destroyed) return;
            foreach (var mb in c.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (mb.enabled && !mb.destroyed) Engine.Call(mb, message, arg);
        }
    }
}
