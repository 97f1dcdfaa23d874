// Stand-in for the Unity engine (not Unity's code): plain physics. Rigidbody integrates forces,
// torques, gravity and drag each fixed step; colliders are axis-aligned boxes (their bounds);
// Physics.Raycast hits those boxes; trigger and collision messages are sent from box overlaps (not
// between two layers IgnoreLayerCollision has set apart), and a body that comes down onto a static or
// kinematic collider stops on its top face. Nothing more: no rotation from contacts, no friction, no
// push between two moving bodies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1f, drag, angularDrag = 0.05f;
        public bool useGravity = true, isKinematic, freezeRotation;
        public RigidbodyConstraints constraints;
        internal Vector3 force, torque, moved;

        public void AddForce(Vector3 f) { force += f; }
        public void AddRelativeForce(Vector3 f) { force += transform.rotation * f; }
        public void AddRelativeTorque(Vector3 t) { torque += transform.rotation * t; }
        /// <summary>Unity's rule, without its delay: a body sleeps while its kinetic energy per unit mass is below 0.005.</summary>
        public bool IsSleeping() { return 0.5f * (velocity.sqrMagnitude + angularVelocity.sqrMagnitude) < 0.005f; }

        bool Frozen(RigidbodyConstraints c) { return (constraints & c) != 0; }
        Vector3 Freeze(Vector3 v, RigidbodyConstraints x, RigidbodyConstraints y, RigidbodyConstraints z)
        {
            return new Vector3(Frozen(x) ? 0f : v.x, Frozen(y) ? 0f : v.y, Frozen(z) ? 0f : v.z);
        }

        internal IEnumerable<Collider> Colliders()
        {
            return transform.SelfAndDescendants().SelectMany(t => t.gameObject.GetComponents<Collider>()).Where(c => c.Live && c.Body() == this);
        }

        // Solid box around the body's non-trigger colliders, in the body's axes; (1,1,1) without colliders.
        Vector3 Inertia()
        {
            Quaternion inv = Quaternion.Inverse(transform.rotation);
            Vector3 p = transform.position, lo = Vector3.zero, hi = Vector3.zero;
            bool any = false;
            foreach (Collider c in Colliders().Where(c => !c.isTrigger))
                foreach (Vector3 corner in c.Corners())
                {
                    Vector3 l = inv * (corner - p);
                    lo = any ? Vector3.Min(lo, l) : l; hi = any ? Vector3.Max(hi, l) : l;
                    any = true;
                }
            if (!any) return Vector3.one;
            Vector3 s = hi - lo;
            float k = mass / 12f;
            return Vector3.Max(new Vector3(k * (s.y * s.y + s.z * s.z), k * (s.x * s.x + s.z * s.z), k * (s.x * s.x + s.y * s.y)), Vector3.one * 1e-4f);
        }

        internal void Integrate(float dt)
        {
            moved = Vector3.zero;
            if (!isKinematic)
            {
                velocity += (force / mass + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
                velocity = Freeze(velocity * Mathf.Clamp01(1f - drag * dt), RigidbodyConstraints.FreezePositionX, RigidbodyConstraints.FreezePositionY, RigidbodyConstraints.FreezePositionZ);
                if (freezeRotation) angularVelocity = Vector3.zero;
                else
                {
                    Quaternion r = transform.rotation;
                    Vector3 t = Quaternion.Inverse(r) * torque, i = Inertia();
                    angularVelocity += r * new Vector3(t.x / i.x, t.y / i.y, t.z / i.z) * dt;
                    angularVelocity = Freeze(angularVelocity * Mathf.Clamp01(1f - angularDrag * dt), RigidbodyConstraints.FreezeRotationX, RigidbodyConstraints.FreezeRotationY, RigidbodyConstraints.FreezeRotationZ);
                    if (angularVelocity.magnitude > 7f) angularVelocity = angularVelocity.normalized * 7f; // Unity's default maxAngularVelocity
                }
                moved = velocity * dt;
                transform.position += moved;
                if (angularVelocity != Vector3.zero)
                    transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
            }
            force = torque = Vector3.zero;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger;

        /// <summary>The shape's box in the object's own axes (before its scale).</summary>
        internal virtual Bounds Local { get { return new Bounds(Vector3.zero, Vector3.one); } }

        internal IEnumerable<Vector3> Corners()
        {
            Bounds l = Local;
            Vector3 p = transform.position, s = transform.lossyScale;
            Quaternion r = transform.rotation;
            for (int i = 0; i < 8; i++)
            {
                Vector3 c = l.center + Vector3.Scale(l.extents, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                yield return p + r * Vector3.Scale(s, c);
            }
        }

        /// <summary>World axis-aligned box: the box of the rotated, scaled shape box.</summary>
        public virtual Bounds bounds
        {
            get
            {
                Vector3[] c = Corners().ToArray();
                var b = new Bounds(c[0], Vector3.zero);
                foreach (Vector3 p in c) b.Encapsulate(p);
                return b;
            }
        }

        internal Rigidbody Body()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                Rigidbody r = t.gameObject.GetComponent<Rigidbody>();
                if (r != null) return r;
            }
            return null;
        }

        internal bool Live { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        internal override Bounds Local { get { return new Bounds(center, size); } }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal override Bounds Local { get { return new Bounds(center, Vector3.one * (2f * radius)); } }
        public override Bounds bounds { get { return Ball(this, center, radius); } }

        internal static Bounds Ball(Collider c, Vector3 center, float radius)
        {
            Vector3 s = c.transform.lossyScale;
            float k = Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            return new Bounds(c.transform.TransformPoint(center), Vector3.one * (2f * radius * k));
        }
    }

    /// <summary>Upright (along y) capsule.</summary>
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2f;
        internal override Bounds Local { get { return new Bounds(center, new Vector3(2f * radius, Math.Max(height, 2f * radius), 2f * radius)); } }
    }

    /// <summary>Its mesh is taken as the unit cube of its object (scale the object to the mesh's size).</summary>
    public class MeshCollider : Collider { }

    /// <summary>A ball of its radius for contacts; rpm follows the body's speed along the wheel's forward axis.</summary>
    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal override Bounds Local { get { return new Bounds(center, Vector3.one * (2f * radius)); } }
        public override Bounds bounds { get { return SphereCollider.Ball(this, center, radius); } }
        public float rpm
        {
            get
            {
                Rigidbody b = Body();
                return b == null || radius <= 0f ? 0f : Vector3.Dot(b.velocity, transform.forward) / (2f * Mathf.PI * radius) * 60f;
            }
        }
    }

    public class HingeJoint : Component { }

    public struct RaycastHit
    {
        public float distance;
        public Vector3 point, normal;
        internal Collider hitCollider;
        public Collider collider { get { return hitCollider; } }
        public Rigidbody rigidbody { get { return hitCollider == null ? null : hitCollider.Body(); } }
        public Transform transform
        {
            get { return hitCollider == null ? null : rigidbody != null ? rigidbody.transform : hitCollider.transform; }
        }
    }

    public class Collision
    {
        public Vector3 relativeVelocity { get; internal set; }
        public Collider collider { get; internal set; }
        public Rigidbody rigidbody { get { return collider.Body(); } }
        public Transform transform { get { return rigidbody != null ? rigidbody.transform : collider.transform; } }
        public GameObject gameObject { get { return transform.gameObject; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        const int DefaultRaycastLayers = ~(1 << 2); // all but "Ignore Raycast"
        const float Skin = 0.001f, StepTolerance = 0.01f;
        // Pairs touching after the last step: (a collider with a body, the other) -> is a trigger pair.
        static Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool>();
        // The layer collision matrix's ignored pairs, both ways round (a project setting: kept across levels).
        internal static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignoredLayers.Add((layer1, layer2));
            ignoredLayers.Add((layer2, layer1));
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }

        /// <summary>Nearest live collider box (triggers too, as Unity's default) ahead of the origin; a box
        /// holding the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            var ray = new Ray(origin, direction);
            bool hit = false;
            foreach (Collider c in Host.AllComponents().OfType<Collider>())
            {
                if (!c.Live || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                if (!b.IntersectRay(ray, out float d) || d < 0f || d > maxDistance || (hit && d >= hitInfo.distance)) continue;
                hit = true;
                hitInfo.distance = d;
                hitInfo.point = ray.GetPoint(d);
                hitInfo.normal = Face(b, hitInfo.point);
                hitInfo.hitCollider = c;
            }
            return hit;
        }

        // Normal of the box face a point lies on.
        static Vector3 Face(Bounds b, Vector3 p)
        {
            Vector3 q = p - b.center, e = b.extents;
            float fx = e.x > 0 ? Math.Abs(q.x) / e.x : 0f, fy = e.y > 0 ? Math.Abs(q.y) / e.y : 0f, fz = e.z > 0 ? Math.Abs(q.z) / e.z : 0f;
            if (fx >= fy && fx >= fz) return new Vector3(Math.Sign(q.x), 0f, 0f);
            if (fy >= fz) return new Vector3(0f, Math.Sign(q.y), 0f);
            return new Vector3(0f, 0f, Math.Sign(q.z));
        }

        class Shape { public Collider c; public Rigidbody body; public Bounds b; }

        static bool Touch(Bounds a, Bounds b)
        {
            Vector3 lo = a.min, hi = a.max, olo = b.min, ohi = b.max;
            return lo.x <= ohi.x + Skin && hi.x >= olo.x - Skin && lo.y <= ohi.y + Skin && hi.y >= olo.y - Skin && lo.z <= ohi.z + Skin && hi.z >= olo.z - Skin;
        }

        static bool Dynamic(Rigidbody r) { return r != null && !r.isKinematic; }
        static Vector3 Velocity(Rigidbody r) { return r == null ? Vector3.zero : r.velocity; }

        /// <summary>One fixed step: bodies move, then contacts are found and their messages sent.</summary>
        internal static void Simulate(float dt)
        {
            List<Component> all = Host.AllComponents().ToList();
            foreach (Rigidbody r in all.OfType<Rigidbody>())
                if (r.gameObject.activeInHierarchy) r.Integrate(dt);

            List<Shape> shapes = all.OfType<Collider>().Where(c => c.Live)
                .Select(c => new Shape { c = c, body = c.Body() }).ToList();
            foreach (Shape s in shapes) s.b = s.c.bounds;

            var now = new Dictionary<(Collider, Collider), bool>();
            var events = new List<Action>();
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape a = shapes[i];
                if (a.body == null) continue;
                for (int j = 0; j < shapes.Count; j++)
                {
                    Shape o = shapes[j];
                    if (j == i || o.body == a.body || (o.body != null && j < i) || ignoredLayers.Contains((a.c.gameObject.layer, o.c.gameObject.layer))) continue;
                    bool trigger = a.c.isTrigger || o.c.isTrigger;
                    bool meet = trigger ? a.b.Intersects(o.b) : (Dynamic(a.body) || Dynamic(o.body)) && Touch(a.b, o.b);
                    if (!meet) continue;
                    var key = (a.c, o.c);
                    string phase = touching.TryGetValue(key, out bool was) && was == trigger ? "Stay" : "Enter";
                    now[key] = trigger;
                    if (trigger) { events.Add(() => Send(a.c, o.c, "OnTrigger" + phase, o.c, a.c)); continue; }
                    Vector3 va = Velocity(a.body), vo = Velocity(o.body);
                    if (Dynamic(a.body) && !Dynamic(o.body)) Land(a, o, shapes);
                    else if (Dynamic(o.body) && !Dynamic(a.body)) Land(o, a, shapes);
                    events.Add(() => Send(a.c, o.c, "OnCollision" + phase,
                        new Collision { collider = o.c, relativeVelocity = vo - va }, new Collision { collider = a.c, relativeVelocity = va - vo }));
                }
            }
            foreach (var kv in touching)
            {
                if (now.ContainsKey(kv.Key) && now[kv.Key] == kv.Value) continue;
                Collider a = kv.Key.Item1, o = kv.Key.Item2;
                if (!a.Live || !o.Live) continue; // Unity sends no exit for a disabled or destroyed collider
                if (kv.Value) events.Add(() => Send(a, o, "OnTriggerExit", o, a));
                else
                {
                    Vector3 va = Velocity(a.Body()), vo = Velocity(o.Body());
                    events.Add(() => Send(a, o, "OnCollisionExit",
                        new Collision { collider = o, relativeVelocity = vo - va }, new Collision { collider = a, relativeVelocity = va - vo }));
                }
            }
            touching = now;
            foreach (Action e in events) e();
        }

        // A dynamic body that came down onto the other shape this step is put on its top face and loses its downward speed.
        static void Land(Shape mover, Shape ground, List<Shape> shapes)
        {
            float top = ground.b.max.y, bottom = mover.b.min.y;
            if (bottom >= top || bottom - mover.body.moved.y < top - StepTolerance) return;
            Vector3 up = new Vector3(0f, top - bottom, 0f);
            mover.body.transform.position += up;
            foreach (Shape s in shapes) if (s.body == mover.body) s.b.center += up;
            if (mover.body.velocity.y < 0f) mover.body.velocity = new Vector3(mover.body.velocity.x, 0f, mover.body.velocity.z);
        }

        // The message goes to every script (disabled ones too, as Unity does) of each side's collider object and body object.
        static void Send(Collider a, Collider o, string message, object toA, object toO)
        {
            Deliver(a, message, toA);
            Deliver(o, message, toO);
        }

        static void Deliver(Collider c, string message, object arg)
        {
            Rigidbody r = c.Body();
            var targets = new List<GameObject> { c.gameObject };
            if (r != null && r.gameObject != c.gameObject) targets.Add(r.gameObject);
            foreach (GameObject g in targets)
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                    if (!b.destroyed && g.activeInHierarchy) Host.CallMessage(b, message, arg);
        }
    }
}
