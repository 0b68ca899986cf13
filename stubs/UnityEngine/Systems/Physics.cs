// Stand-in for Unity physics (Rigidbody, colliders, Physics queries): keeps the values set, applies no forces; box contacts send OnTrigger.../OnCollision... each fixed step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public class Rigidbody : Component
    {
        private bool sleeping;
        private Vector3 linearVelocity;
        public Vector3 angularVelocity;
        public Vector3 centerOfMass;
        public float mass = 1f;
        public float drag;
        public bool isKinematic;
        public bool detectCollisions = true;

        public Vector3 velocity
        {
            get { return linearVelocity; }
            set { linearVelocity = value; sleeping = false; }
        }

        // The body and its transform are one: there is no simulation step between them.
        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

        /// <summary>
        /// Sets the transform at once, whereas Unity carries out the move during the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }

        public void MoveRotation(Quaternion rotation)
        {
            transform.rotation = rotation;
        }

        // Forces and torques act only through the solver, which the stand-in does not have.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
        }

        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
        {
        }

        public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
        }

        public void Sleep()
        {
            sleeping = true;
            linearVelocity = Vector3.zero;
            angularVelocity = Vector3.zero;
        }

        public bool IsSleeping()
        {
            return sleeping;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial sharedMaterial;

        /// <summary>
        /// The base returns the given point unchanged, whereas Unity computes the closest point on
        /// the collider for the shapes it supports.
        /// </summary>
        public virtual Vector3 ClosestPoint(Vector3 position)
        {
            return position;
        }

        // World axis-aligned bounds for contacts; null for a collider with no shape here.
        internal virtual Bounds? WorldBounds()
        {
            return null;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 p = transform.InverseTransformPoint(position) - center;
            Vector3 h = size * 0.5f;
            p = new Vector3(Mathf.Clamp(p.x, -h.x, h.x), Mathf.Clamp(p.y, -h.y, h.y), Mathf.Clamp(p.z, -h.z, h.z));
            return transform.TransformPoint(p + center);
        }

        internal override Bounds? WorldBounds()
        {
            Vector3 h = size * 0.5f, min = Vector3.one * float.MaxValue, max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z));
                min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }

    // The mesh is an asset that is not shipped, so a MeshCollider has no shape and never touches.
    public class MeshCollider : Collider
    {
        public bool convex;
    }

    public class PhysicMaterial : Object
    {
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
        public Collider otherCollider;
    }

    // Built by the contact step in Physics (tests may build one too).
    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts = new ContactPoint[0];
        public Vector3 impulse;
        public Vector3 relativeVelocity;
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        private static Dictionary<(int, int), (Collider a, Rigidbody ra, Collider b, Rigidbody rb, bool trigger)> touching = new();

        static Physics()
        {
            EngineHost.Resetting += () =>
            {
                gravity = new Vector3(0f, -9.81f, 0f);
                touching.Clear();
            };
        }

        // Run after FixedUpdate: pairs of overlapping colliders on different bodies (at least one) touch;
        // a trigger pair sends OnTrigger..., a pair with a non-kinematic body OnCollision... (layers are ignored).
        internal static void DetectContacts()
        {
            var live = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>()
                .Where(c => c.enabled && !c.destroyed).Select(c => (collider: c, bounds: c.WorldBounds(), body: Body(c)))
                .Where(x => x.bounds.HasValue && (x.body == null || x.body.detectCollisions)).ToList();
            var now = new Dictionary<(int, int), (Collider a, Rigidbody ra, Collider b, Rigidbody rb, bool trigger)>();
            foreach (var a in live)
            {
                foreach (var b in live)
                {
                    if (a.collider.GetInstanceID() >= b.collider.GetInstanceID() || a.body == b.body || !Overlap(a.bounds.Value, b.bounds.Value))
                        continue;
                    bool trigger = a.collider.isTrigger || b.collider.isTrigger;
                    if (trigger || a.body != null && !a.body.isKinematic || b.body != null && !b.body.isKinematic)
                        now[(a.collider.GetInstanceID(), b.collider.GetInstanceID())] = (a.collider, a.body, b.collider, b.body, trigger);
                }
            }
            var before = touching;
            touching = now;
            foreach (var pair in before.Where(p => !now.ContainsKey(p.Key)))
                Notify(pair.Value, "Exit");
            foreach (var pair in now)
                Notify(pair.Value, before.ContainsKey(pair.Key) ? "Stay" : "Enter");
        }

        // Collider.attachedRigidbody: the Rigidbody on the collider's object or its parents.
        private static Rigidbody Body(Collider c)
        {
            return c.GetComponentInParent<Rigidbody>();
        }

        private static bool Overlap(Bounds a, Bounds b)
        {
            Vector3 d = a.center - b.center, e = a.extents + b.extents;
            return Mathf.Abs(d.x) <= e.x && Mathf.Abs(d.y) <= e.y && Mathf.Abs(d.z) <= e.z;
        }

        private static void Notify((Collider a, Rigidbody ra, Collider b, Rigidbody rb, bool trigger) pair, string phase)
        {
            Deliver(pair.a, pair.ra, pair.b, pair.rb, pair.trigger, phase);
            Deliver(pair.b, pair.rb, pair.a, pair.ra, pair.trigger, phase);
        }

        // Sent to the collider's own object and to its Rigidbody's object (while active), disabled scripts included, as Unity does.
        private static void Deliver(Collider self, Rigidbody body, Collider other, Rigidbody otherBody, bool trigger, string phase)
        {
            object arg = other;
            if (!trigger)
            {
                // The impulse stays zero and the contacts hold at most one point, whereas Unity
                // reports the solver's total impulse and can list several contact points.
                Collision collision = new Collision { collider = other };
                collision.relativeVelocity = (body != null ? body.velocity : Vector3.zero) - (otherBody != null ? otherBody.velocity : Vector3.zero);
                if (phase != "Exit")
                {
                    Vector3 centre = self.WorldBounds().Value.center, point = other.ClosestPoint(centre);
                    collision.contacts = new[] { new ContactPoint { point = point, normal = (centre - point).normalized, otherCollider = other } };
                }
                arg = collision;
            }
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
            foreach (GameObject go in new[] { self.gameObject, body != null ? body.gameObject : null }.Distinct())
                if (go != null && go.activeInHierarchy)
                    foreach (Component c in go.components.Where(c => !c.destroyed).ToList())
                        Engine.Send(c, message, arg);
        }

        // No colliders are solved, so no ray ever hits.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }
}
