/*
 * When Start runs, records the position and rotation of each rigidbody present, except those
 * tagged Car or CarBreakableObject, and puts each recorded body to sleep. ResetAllBodies restores
 * those poses with zero velocity and sleeps the bodies again. Bodies created later are never
 * tracked.
 */
using System.Collections.Generic;
using UnityEngine;

public class RigidbodyResetManager : MonoBehaviour
{
    private List<MovingObject> daBodies;

    // Use this for initialization
    private void Start()
    {
        // Only active objects are found, so bodies that are inactive at start are never restored.
        Rigidbody[] array = FindObjectsOfType(typeof(Rigidbody)) as Rigidbody[];

        daBodies = new List<MovingObject>();

        foreach (Rigidbody r in array)
        {
            if (!r.gameObject.CompareTag("Car") &&
                !r.gameObject.CompareTag("CarBreakableObject")
            )
            {
                daBodies.Add(new MovingObject(r.transform.position, r.transform.rotation, r));

                r.Sleep();
            }
        }
    }

    public void ResetAllBodies()
    {
        foreach (MovingObject m in daBodies)
        {
            m.ResetToStart();
        }
    }

    public void OnlySleepAllBodies()
    {
        foreach (MovingObject m in daBodies)
        {
            m.SleepBody();
        }
    }


    private class MovingObject
    {
        public Vector3 initialPostion;
        public Quaternion initialRotation;
        public Rigidbody rigidbody;

        public MovingObject(Vector3 initialPostion, Quaternion initialRotation, Rigidbody rigidbody)
        {
            this.initialPostion = initialPostion;
            this.initialRotation = initialRotation;
            this.rigidbody = rigidbody;
        }

        public void ResetToStart()
        {
            rigidbody.transform.position = initialPostion;
            rigidbody.transform.rotation = initialRotation;
            // Both velocities are zeroed before sleeping so the body carries no old motion into
            // the next run.
            rigidbody.velocity = rigidbody.angularVelocity = Vector3.zero;
            SleepBody();
        }

        public void SleepBody()
        {
            if (!rigidbody.IsSleeping()) { rigidbody.Sleep(); }
        }


    }
}
