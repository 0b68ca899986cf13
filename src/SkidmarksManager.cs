using UnityEngine;

public class SkidmarksManager : MonoBehaviour
{

    public Skidmarks skidmarks; //Reference to skidmarks prefab

    void Awake()
    {
        //Create a new instance of the Skidmarks object
        if (skidmarks)
        {
            // From here the field holds the spawned instance, not the prefab.
            skidmarks = (Skidmarks)Instantiate(skidmarks, Vector3.zero, Quaternion.identity);
            GetComponent<CarDynamics>().skidmarks = skidmarks;
        }
    }

}
