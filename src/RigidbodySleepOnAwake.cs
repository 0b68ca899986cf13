using UnityEngine;

// Attach this to an object with rigidbody. The rigidbody will not fall until an external force 
// (e.g. window opening) wakes it up. 
[RequireComponent(typeof(Rigidbody))]
public class RigidbodySleepOnAwake : MonoBehaviour
{
    public void Awake()
    {
        // Sleeping in Awake happens before the first physics step, so gravity does not move the
        // body until something wakes it.
        GetComponent<Rigidbody>().Sleep();
    }
}
