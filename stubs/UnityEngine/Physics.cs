// A stand-in for the Unity engine: colliders, trigger messages, OverlapSphere and Raycast, worked
// out from the colliders of the scene (spheres, and boxes kept axis-aligned).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
        internal virtual bool Overlaps(Collider other) { return false; }
        internal virtual bool HitsSphere(Vector3 c, float r) { return false; }
        internal virtual float Ray(Vector3 o, Vector3 d) { return -1; }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal Vector3 Center { get { return transform.TransformPoint(center); } }
        internal float Radius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
        internal override bool Overlaps(Collider other) { return other.HitsSphere(Center, Radius); }
        internal override bool HitsSphere(Vector3 c, float r) { return Vector3.Distance(c, Center) <= r + Radius; }
        internal override float Ray(Vector3 o, Vector3 d)
        {
            var m = o - Center; var r = Radius;
            var b = Vector3.Dot(m, d); var c = Vector3.Dot(m, m) - r * r;
            if (c <= 0) return -1;
            var disc = b * b - c;
            if (b > 0 || disc < 0) return -1;
            return -b - (float)Math.Sqrt(disc);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal Vector3 Min { get { return transform.TransformPoint(center) - Half; } }
        internal Vector3 Max { get { return transform.TransformPoint(center) + Half; } }
        /// <summary>
        /// Rotation is ignored here, so boxes stay axis-aligned; Unity's box colliders turn with
        /// their transform.
        /// </summary>
        Vector3 Half { get { var s = transform.lossyScale; return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2; } }
        internal override bool Overlaps(Collider other)
        {
            if (other is BoxCollider b)
                return Min.x <= b.Max.x && b.Min.x <= Max.x && Min.y <= b.Max.y && b.Min.y <= Max.y && Min.z <= b.Max.z && b.Min.z <= Max.z;
            return other.Overlaps(this);
        }
        internal override bool HitsSphere(Vector3 c, float r)
        {
            Vector3 lo = Min, hi = Max;
            var p = new Vector3(Math.Clamp(c.x, lo.x, hi.x), Math.Clamp(c.y, lo.y, hi.y), Math.Clamp(c.z, lo.z, hi.z));
            return Vector3.Distance(p, c) <= r;
        }
        internal override float Ray(Vector3 o, Vector3 d)
        {
            Vector3 lo = Min, hi = Max;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
            if (Enumerable.Range(0, 3).All(i => oo[i] > l[i] && oo[i] < h[i])) return -1;
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-9f) { if (oo[i] < l[i] || oo[i] > h[i]) return -1; continue; }
                float t1 = (l[i] - oo[i]) / dd[i], t2 = (h[i] - oo[i]) / dd[i];
                near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : -1;
        }
    }

    public struct RaycastHit
    {
        public float distance;
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders()
        {
            return Host.SceneObjects().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
        }

        /// <summary>
        /// This pairs a trigger with any collider of another object; Unity sends trigger messages
        /// only when at least one of the two has a Rigidbody.
        /// </summary>
        internal static void Step()
        {
            var all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b)) now.Add((a, b));
                }
            var gone = touching.Where(p => !now.Contains(p)).ToList();
            var was = new HashSet<(Collider, Collider)>(touching);
            touching.Clear();
            touching.UnionWith(now);
            foreach (var p in now) Send(p, was.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in gone)
                if (p.Item1 && p.Item2 && p.Item1.gameObject.activeInHierarchy && p.Item2.gameObject.activeInHierarchy) Send(p, "OnTriggerExit");
        }

        static void Send((Collider a, Collider b) p, string message)
        {
            foreach (var m in p.a.gameObject.components.OfType<MonoBehaviour>().ToList()) if (p.a && p.b) Host.Message(m, message, p.b);
            foreach (var m in p.b.gameObject.components.OfType<MonoBehaviour>().ToList()) if (p.a && p.b) Host.Message(m, message, p.a);
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.HitsSphere(position, radius)).ToArray();
        }

        /// <summary>
        /// Every enabled collider is tested whatever its layer; Unity's overload without a mask
        /// skips the Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            var d = direction.normalized;
            float best = float.MaxValue;
            foreach (var c in Colliders())
            {
                var t = c.Ray(origin, d);
                if (t >= 0 && t <= maxDistance && t < best)
                {
                    best = t;
                    hitInfo = new RaycastHit { distance = t, point = origin + d * t, collider = c };
                }
            }
            return best != float.MaxValue;
        }
    }
}
