/*
 * Marks a mesh as a car part that can break off, recording which part it is and whether it is
 * still attached. Adding the component in the editor tags the object and gives it a convex mesh
 * collider. At run time the part can be hidden, detached or restored.
 */
using UnityEngine;

public class Damage : MonoBehaviour {

	public enum Car_Parts
    {
        NONE = 0,
        WING_REAR,
        RIGHT_MIRROR,
        LEFT_MIRROR,
        FRONT_BUMPER_PRIMARY,
        FRONT_BUMPER_SECONDARY,
        REAR_BUMPER_PRIMARY,
        REAR_BUMPER_SECONDARY,
        WHEEL_FRONT_LEFT,
        WHEEL_REAR_LEFT,
        WHEEL_FRONT_RIGHT,
        WHEEL_REAR_RIGHT
    };

    public Damage.Car_Parts ThisPart;

    [HideInInspector]
    public bool IsAttachedToCar = true;

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor, so the tag and
    /// collider are set up there.
    /// </summary>
    void Reset()
    {
        print("Adding the " + "CarBreakableObject".ToString() + " tag to this object");
        this.gameObject.tag = "CarBreakableObject";
        this.gameObject.AddComponent<MeshCollider>();
        this.gameObject.GetComponent<MeshCollider>().convex = true;
    }
    
    public void DisablePart()
    {
        this.gameObject.SetActive(false);
    }

    public void EnablePart()
    {
        IsAttachedToCar = true;
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Clears the flag only; the object stays active until DisablePart runs.
    /// </summary>
    public void RemovePart()
    {
        IsAttachedToCar = false;
    }
}
