// Stand-in for UnityEngine.Physics: raycasts, overlap queries, Rigidbody motion and trigger/collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        internal Collider colliderValue;

        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get { return colliderValue; } }
        public Transform transform { get { return colliderValue != null ? colliderValue.transform : null; } }
        public Rigidbody rigidbody { get { return colliderValue != null ? colliderValue.attachedRigidbody : null; } }
    }

    public class Collision
    {
        internal Collider other;

        public Collider collider { get { return other; } }
        public GameObject gameObject { get { return other.gameObject; } }
        public Transform transform { get { return other.transform; } }
        public Rigidbody rigidbody { get { return other.attachedRigidbody; } }
    }

    public class Physics
    {
        static readonly Vector3 defaultGravity = new Vector3(0f, -9.81f, 0f);
        static Dictionary<long, Collider[]> triggerContacts = new Dictionary<long, Collider[]>();
        static Dictionary<long, Collider[]> collisionContacts = new Dictionary<long, Collider[]>();

        public static Vector3 gravity { get; set; } = defaultGravity;

        internal static void Reset()
        {
            gravity = defaultGravity;
            triggerContacts.Clear();
            collisionContacts.Clear();
        }

        static List<Collider> SceneColliders()
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject go in Engine.objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    Collider col = c as Collider;
                    if (col != null && col.enabled && !col.destroyed) found.Add(col);
                }
            }
            return found;
        }

        internal static List<Collider> SolidsAround(CharacterController self)
        {
            List<Collider> found = new List<Collider>();
            foreach (Collider c in SceneColliders())
            {
                if (!c.isTrigger && !c.transform.IsChildOf(self.transform)) found.Add(c);
            }
            return found;
        }

        internal static bool Overlap(Shape a, Shape b)
        {
            if (a.box && b.box)
            {
                return a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;
            }
            if (a.box) return BoxCapsule(a, b);
            if (b.box) return BoxCapsule(b, a);
            float dx = a.axis.x - b.axis.x, dz = a.axis.z - b.axis.z;
            float dy = Math.Max(0f, Math.Max(b.y0 - a.y1, a.y0 - b.y1));
            float r = a.r + b.r;
            return dx * dx + dz * dz + dy * dy <= r * r;
        }

        static bool BoxCapsule(Shape box, Shape cap)
        {
            float dx = Math.Max(0f, Math.Max(box.min.x - cap.axis.x, cap.axis.x - box.max.x));
            float dz = Math.Max(0f, Math.Max(box.min.z - cap.axis.z, cap.axis.z - box.max.z));
            float dy = Math.Max(0f, Math.Max(box.min.y - cap.y1, cap.y0 - box.max.y));
            return dx * dx + dz * dz + dy * dy <= cap.r * cap.r;
        }

        internal static bool FootprintOverlap(Shape cap, Shape other)
        {
            if (other.box)
            {
                float dx = Math.Max(0f, Math.Max(other.min.x - cap.axis.x, cap.axis.x - other.max.x));
                float dz = Math.Max(0f, Math.Max(other.min.z - cap.axis.z, cap.axis.z - other.max.z));
                return dx * dx + dz * dz < cap.r * cap.r || (dx == 0f && dz == 0f);
            }
            float ex = cap.axis.x - other.axis.x, ez = cap.axis.z - other.axis.z;
            return ex * ex + ez * ez < (cap.r + other.r) * (cap.r + other.r);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, float.PositiveInfinity);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, maxDistance);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
        }

        /// <summary>
        /// No layer mask is applied, so colliders on the Ignore Raycast layer are hit too. Unity's
        /// default mask for Raycast leaves that layer out.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            if (d == Vector3.zero) return false;
            bool found = false;
            foreach (Collider c in SceneColliders())
            {
                float t;
                Vector3 normal;
                if (!Intersect(c.WorldShape(), origin, d, out t, out normal) || t > maxDistance) continue;
                if (found && t >= hitInfo.distance) continue;
                found = true;
                hitInfo = new RaycastHit { colliderValue = c, distance = t, point = origin + d * t, normal = normal };
            }
            return found;
        }

        static bool Intersect(Shape s, Vector3 o, Vector3 d, out float t, out Vector3 normal)
        {
            return s.box ? IntersectBox(s, o, d, out t, out normal) : IntersectCapsule(s, o, d, out t, out normal);
        }

        static bool IntersectBox(Shape s, Vector3 o, Vector3 d, out float t, out Vector3 normal)
        {
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            normal = Vector3.zero;
            t = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1E-9f)
                {
                    if (o[i] < s.min[i] || o[i] > s.max[i]) return false;
                    continue;
                }
                float t1 = (s.min[i] - o[i]) / d[i], t2 = (s.max[i] - o[i]) / d[i];
                if (t1 > t2) { float swap = t1; t1 = t2; t2 = swap; }
                if (t1 > tmin)
                {
                    tmin = t1;
                    normal = Vector3.zero;
                    normal[i] = d[i] > 0f ? -1f : 1f;
                }
                tmax = Math.Min(tmax, t2);
            }
            if (tmin > tmax || tmin < 0f) return false;
            t = tmin;
            return true;
        }

        static bool IntersectCapsule(Shape s, Vector3 o, Vector3 d, out float t, out Vector3 normal)
        {
            t = float.PositiveInfinity;
            normal = Vector3.zero;
            float oy = Mathf.Clamp(o.y, s.y0, s.y1);
            if ((o - new Vector3(s.axis.x, oy, s.axis.z)).sqrMagnitude < s.r * s.r) return false;
            float a = d.x * d.x + d.z * d.z;
            if (a > 1E-12f)
            {
                float px = o.x - s.axis.x, pz = o.z - s.axis.z;
                float b = px * d.x + pz * d.z, c = px * px + pz * pz - s.r * s.r;
                float disc = b * b - a * c;
                if (disc >= 0f)
                {
                    float tc = (-b - (float)Math.Sqrt(disc)) / a;
                    float y = o.y + d.y * tc;
                    if (tc >= 0f && y >= s.y0 && y <= s.y1)
                    {
                        t = tc;
                        Vector3 p = o + d * tc;
                        normal = new Vector3(p.x - s.axis.x, 0f, p.z - s.axis.z).normalized;
                    }
                }
            }
            SphereHit(new Vector3(s.axis.x, s.y0, s.axis.z), s.r, o, d, ref t, ref normal);
            SphereHit(new Vector3(s.axis.x, s.y1, s.axis.z), s.r, o, d, ref t, ref normal);
            return !float.IsPositiveInfinity(t);
        }

        static void SphereHit(Vector3 center, float r, Vector3 o, Vector3 d, ref float t, ref Vector3 normal)
        {
            Vector3 m = o - center;
            float b = Vector3.Dot(m, d), c = m.sqrMagnitude - r * r;
            float disc = b * b - c;
            if (disc < 0f) return;
            float ts = -b - (float)Math.Sqrt(disc);
            if (ts < 0f || ts >= t) return;
            t = ts;
            normal = (o + d * ts - center).normalized;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            Shape sphere = Shape.Capsule(position, 0f, radius);
            List<Collider> found = new List<Collider>();
            foreach (Collider c in SceneColliders())
            {
                if (Overlap(sphere, c.WorldShape())) found.Add(c);
            }
            return found.ToArray();
        }

        static bool HasBody(Collider c) { return c is CharacterController || c.attachedRigidbody != null; }

        static bool Dynamic(Collider c)
        {
            Rigidbody rb = c.attachedRigidbody;
            return rb != null && !rb.isKinematic;
        }

        static long Key(Collider a, Collider b) { return ((long)a.instanceId << 32) | (uint)b.instanceId; }

        /// <summary>
        /// Each step adds gravity to a moving Rigidbody's velocity and then moves its position. It
        /// applies no drag, rotation or contact response, so unlike in Unity, overlapping solids
        /// pass through each other and only receive messages.
        /// </summary>
        internal static void Simulate(float dt)
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                Rigidbody rb = go.GetComponent<Rigidbody>();
                if (rb == null || rb.isKinematic) continue;
                if (rb.useGravity) rb.velocity += gravity * dt;
                go.transform.position += rb.velocity * dt;
            }
            List<Collider> all = SceneColliders();
            Dictionary<Collider, Shape> shapes = new Dictionary<Collider, Shape>();
            foreach (Collider c in all) shapes[c] = c.WorldShape();
            Dictionary<long, Collider[]> triggers = new Dictionary<long, Collider[]>();
            Dictionary<long, Collider[]> collisions = new Dictionary<long, Collider[]>();
            foreach (Collider a in all)
            {
                if (!HasBody(a)) continue;
                foreach (Collider b in all)
                {
                    if (a == b || a.gameObject == b.gameObject) continue;
                    if (HasBody(b) && b.instanceId < a.instanceId) continue;
                    Rigidbody ra = a.attachedRigidbody;
                    if (ra != null && ra == b.attachedRigidbody) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!trigger && !Dynamic(a) && !Dynamic(b)) continue;
                    if (!Overlap(shapes[a], shapes[b])) continue;
                    Collider first = a.instanceId < b.instanceId ? a : b, second = first == a ? b : a;
                    (trigger ? triggers : collisions)[Key(first, second)] = new Collider[] { first, second };
                }
            }
            foreach (KeyValuePair<long, Collider[]> pair in triggers)
            {
                string message = triggerContacts.ContainsKey(pair.Key) ? "OnTriggerStay" : "OnTriggerEnter";
                SendPair(message, pair.Value[0], pair.Value[1], false);
            }
            foreach (KeyValuePair<long, Collider[]> pair in triggerContacts)
            {
                // As in Unity, a collider destroyed or switched off inside a trigger sends no exit.
                if (!triggers.ContainsKey(pair.Key) && shapes.ContainsKey(pair.Value[0]) && shapes.ContainsKey(pair.Value[1])) SendPair("OnTriggerExit", pair.Value[0], pair.Value[1], false);
            }
            // Only OnCollisionEnter is sent. Unity also sends OnCollisionStay while a contact
            // lasts and OnCollisionExit when it ends.
            foreach (KeyValuePair<long, Collider[]> pair in collisions)
            {
                if (!collisionContacts.ContainsKey(pair.Key)) SendPair("OnCollisionEnter", pair.Value[0], pair.Value[1], true);
            }
            triggerContacts = triggers;
            collisionContacts = collisions;
        }

        static void SendPair(string message, Collider a, Collider b, bool collision)
        {
            SendTo(message, a, b, collision);
            SendTo(message, b, a, collision);
        }

        static void SendTo(string message, Collider self, Collider other, bool collision)
        {
            if (self.destroyed || self.gameObject.destroyed) return;
            object arg = collision ? (object)new Collision { other = other } : other;
            Type argType = collision ? typeof(Collision) : typeof(Collider);
            List<GameObject> targets = new List<GameObject> { self.gameObject };
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
            foreach (GameObject go in targets)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray()) Engine.Send(c, message, arg, argType);
            }
        }
    }
}
