// Stand-in for Unity physics (Rigidbody, colliders, Physics queries): keeps the values set, solves nothing.
using System.Collections.Generic;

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
        public PhysicMaterial sharedMaterial;

        public virtual Vector3 ClosestPoint(Vector3 position)
        {
            return position;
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
    }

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

    // Built by the host or tests that stand in for the solver when they send OnCollision... messages.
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

        static Physics()
        {
            EngineHost.Resetting += () => gravity = new Vector3(0f, -9.81f, 0f);
        }

        // No colliders are solved, so no ray ever hits.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }
}
