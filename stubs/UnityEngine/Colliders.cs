// Stand-in for UnityEngine's Collider, BoxCollider, SphereCollider, CharacterController and Rigidbody.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum CollisionFlags
    {
        None = 0,
        Sides = 1,
        Above = 2,
        Below = 4,
        CollidedSides = 1,
        CollidedAbove = 2,
        CollidedBelow = 4
    }

    internal struct Shape
    {
        public bool box;
        public Vector3 min;
        public Vector3 max;
        public Vector3 axis;
        public float y0;
        public float y1;
        public float r;

        public static Shape Box(Vector3 center, Vector3 size)
        {
            Vector3 half = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f;
            return new Shape { box = true, min = center - half, max = center + half };
        }

        public static Shape Capsule(Vector3 center, float halfSegment, float radius)
        {
            halfSegment = Math.Max(0f, halfSegment);
            return new Shape { axis = center, y0 = center.y - halfSegment, y1 = center.y + halfSegment, r = radius };
        }

        public float Bottom { get { return box ? min.y : y0 - r; } }
        public float Top { get { return box ? max.y : y1 + r; } }

        public Bounds Bounds
        {
            get
            {
                if (box) return new Bounds((min + max) * 0.5f, max - min);
                return new Bounds(new Vector3(axis.x, (y0 + y1) * 0.5f, axis.z), new Vector3(2f * r, y1 - y0 + 2f * r, 2f * r));
            }
        }
    }

    public class Collider : Component
    {
        bool enabledValue = true;

        public bool enabled { get { return enabledValue; } set { enabledValue = value; } }
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return WorldShape().Bounds; } }

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentValue)
                {
                    Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        internal override bool IsEnabled() { return enabledValue; }

        internal virtual Shape WorldShape() { return Shape.Box(transform.position, Vector3.zero); }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        /// <summary>
        /// The box stays axis-aligned and ignores the transform's rotation, unlike Unity, where a
        /// box collider turns with its object.
        /// </summary>
        internal override Shape WorldShape() { return Shape.Box(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
    }

    public sealed class SphereCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public float radius { get; set; } = 0.5f;

        internal override Shape WorldShape()
        {
            Vector3 s = transform.lossyScale;
            float scale = Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            return Shape.Capsule(transform.TransformPoint(center), 0f, radius * scale);
        }
    }

    public sealed class CharacterController : Collider
    {
        [NonSerialized] bool grounded;
        [NonSerialized] CollisionFlags flags;

        public Vector3 center { get; set; } = Vector3.zero;
        public float height { get; set; } = 2f;
        public float radius { get; set; } = 0.5f;
        public float skinWidth { get; set; } = 0.08f;
        public float stepOffset { get; set; } = 0.3f;
        public bool isGrounded { get { return grounded; } }
        public CollisionFlags collisionFlags { get { return flags; } }

        internal override Shape WorldShape()
        {
            Vector3 s = transform.lossyScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.z));
            float h = height * Math.Abs(s.y);
            return Shape.Capsule(transform.position + Vector3.Scale(center, s), h * 0.5f - r, r);
        }

        /// <summary>
        /// Unlike Unity, which sweeps the capsule and slides it along what it hits, a blocked
        /// horizontal move is undone completely here, CollisionFlags.Above is never set, and a move
        /// that is not upward lifts the bottom onto the highest solid top found under the
        /// footprint.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Transform t = transform;
            List<Collider> solids = Physics.SolidsAround(this);
            CollisionFlags result = CollisionFlags.None;
            Vector3 start = t.position;
            Vector3 horizontal = new Vector3(motion.x, 0f, motion.z);
            if (horizontal.sqrMagnitude > 0f)
            {
                Shape before = Shrunk(WorldShape());
                t.position = start + horizontal;
                Shape after = Shrunk(WorldShape());
                foreach (Collider c in solids)
                {
                    Shape o = c.WorldShape();
                    if (o.Top <= after.Bottom + stepOffset) continue;
                    if (Physics.Overlap(after, o) && !Physics.Overlap(before, o))
                    {
                        t.position = start;
                        result |= CollisionFlags.Sides;
                        break;
                    }
                }
            }
            float oldBottom = WorldShape().Bottom;
            t.position = t.position + new Vector3(0f, motion.y, 0f);
            Shape moved = WorldShape();
            grounded = false;
            if (motion.y <= 0f)
            {
                float ground = float.NegativeInfinity;
                float highest = Math.Max(oldBottom + stepOffset, (moved.y0 + moved.y1) * 0.5f);
                foreach (Collider c in solids)
                {
                    Shape o = c.WorldShape();
                    float top = o.Top;
                    if (top > highest || top < moved.Bottom - 0.01f || !Physics.FootprintOverlap(moved, o)) continue;
                    ground = Math.Max(ground, top);
                }
                if (!float.IsNegativeInfinity(ground))
                {
                    if (moved.Bottom < ground) t.position = t.position + new Vector3(0f, ground - moved.Bottom, 0f);
                    grounded = true;
                    result |= CollisionFlags.Below;
                }
            }
            flags = result;
            return result;
        }

        static Shape Shrunk(Shape s)
        {
            s.r = Math.Max(0f, s.r - 0.01f);
            return s;
        }
    }

    public sealed class Rigidbody : Component
    {
        [NonSerialized] Vector3 velocityValue;

        public Vector3 velocity { get { return velocityValue; } set { velocityValue = value; } }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1f;
    }
}
