// Stand-in for Unity's 2D physics as the game uses it: Rigidbody2D bodies that move by their
// velocity and slow by their drag each frame, box colliders with world bounds, trigger
// enter/stay/exit messages between enabled colliders, and OverlapCircle. No gravity or contacts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents => size * 0.5f;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;
        /// <summary>
        /// Only x and y are compared here. Unity's Bounds.Intersects also requires the boxes to
        /// overlap on z.
        /// </summary>
        public bool Intersects(Bounds b) =>
            min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float drag;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
        internal virtual Vector2 LocalSize => Vector2.zero;
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector2 size = LocalSize;
                // The box is never rotated here, so a turned collider keeps its unturned size. In
                // Unity, bounds grows to enclose the rotated shape.
                return new Bounds(transform.TransformPoint(offset), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 LocalSize => size;
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> s_Touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Clear() => s_Touching.Clear();

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var c in Engine.Find<Collider2D>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                float dx = Math.Max(b.min.x - point.x, Math.Max(0, point.x - b.max.x));
                float dy = Math.Max(b.min.y - point.y, Math.Max(0, point.y - b.max.y));
                if (dx * dx + dy * dy <= radius * radius) return c;
            }
            return null;
        }

        /// <summary>Moves the bodies, then sends the trigger messages for pairs that started, go on or ended.</summary>
        internal static void Step(float dt)
        {
            foreach (var rb in Engine.Find<Rigidbody2D>())
            {
                if (rb.velocity == Vector2.zero) continue;
                rb.transform.position = rb.transform.position + (Vector3)(rb.velocity * dt);
                rb.velocity = rb.velocity * (1f / (1f + dt * rb.drag));
            }
            var colliders = Engine.Find<Collider2D>().FindAll(c => c.enabled);
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!a.isTrigger && !b.isTrigger) continue;
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra == null && rb == null || ra == rb) continue;
                    if (!a.bounds.Intersects(b.bounds)) continue;
                    var pair = a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
                    now.Add(pair);
                }
            var before = s_Touching;
            s_Touching = now;
            foreach (var p in before)
                if (!now.Contains(p)) Notify(p, "OnTriggerExit2D");
            foreach (var p in now)
                Notify(p, before.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
        }

        static void Notify((Collider2D a, Collider2D b) p, string message)
        {
            Send(p.a, p.b, message);
            Send(p.b, p.a, message);
        }

        static void Send(Collider2D self, Collider2D other, string message)
        {
            if (Object.IsNull(self) || Object.IsNull(other)) return;
            var targets = new List<GameObject> { self.gameObject };
            var rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
            foreach (var go in targets)
                foreach (var c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed && go.activeInHierarchy) Messages.Call(mb, message, other);
        }
    }
}
