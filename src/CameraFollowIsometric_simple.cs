/*
 * Follows the player object from above, easing toward a child "CameraTarget" that leads the player
 * along its forward axis by an amount set from forward speed, zoom and spin. Start sets the field
 * of view to 55, hides the cursor and spawns the camera at a random offset of up to 500 units in x
 * and z. Each LateUpdate moves the lead target first and then lerps the camera toward it plus
 * xOffset and zOffset, at the player's height plus distance. Replay playback switches the easing
 * to unscaled time.
 */
using System;
using UnityEngine;

public class CameraFollowIsometric_simple : MonoBehaviour
{
    public float MAX_CAMERA_TARGET_DISTANCE = 20.0f;
    public float MAX_VELOCITY = 20.0f;
    public float MAX_ANGULAR_VELOCITY = 4.5f;

    public float distance;
    public float xOffset;
    public float zOffset;
    public float heightDamping = 3f;
    public float rotationDamping = 3f;
    public float mFollowRate = 3;

    private Transform currentTransform;

    private Transform cameraTarget;
    private float defaultFOV;

    void Start()
    {
        GetComponent<Camera>().fieldOfView = 55f;
        defaultFOV = GetComponent<Camera>().fieldOfView;

        Cursor.visible = false;

        Initialize();

        transform.position = new Vector3(currentTransform.position.x + UnityEngine.Random.Range(-500f, 500f), currentTransform.position.y + distance, currentTransform.position.z + UnityEngine.Random.Range(-500f, 500f));
    }

    private void Initialize()
    {
        cameraTarget = GameEntryPoint.EventManager.playerManager.PlayerObject.transform.Find("CameraTarget").transform;
        currentTransform = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
    }

    public void LateUpdate()
    {
        // The references are looked up again whenever the target is null or destroyed, since
        // Unity's == reports destroyed objects as null.
        if (cameraTarget == null)
            Initialize();

        float deltaTime = Time.deltaTime;
        if (ReplayManager.Instance().CurrentState == ReplayManager.ReplayState.Playback)
        {
            deltaTime = Time.unscaledDeltaTime;
        }

        CalculateCameraTargetLead();

        // With mFollowRate 3 at 60 fps the Lerp factor is 0.05, so each frame covers 5% of the
        // distance left; y follows the player, not the lead target.
        transform.position = Vector3.Lerp(transform.position, new Vector3(cameraTarget.position.x + xOffset, currentTransform.position.y + distance, cameraTarget.position.z + zOffset), deltaTime * mFollowRate); ;
    }

    private bool CheckCarGoingSlow()
    {
        float MinimumSpeedBeforeCameraHold = 5;

        if (currentTransform.InverseTransformDirection(currentTransform.GetComponent<Rigidbody>().velocity).z < MinimumSpeedBeforeCameraHold)
            return true;

        return false;
    }

    private void CalculateCameraTargetLead()
    {
        // Forward speed is mapped linearly onto the lead: 20 units/s with default maxima gives 20,
        // and negative speed places the target behind.
        float newdistance = currentTransform.InverseTransformDirection(currentTransform.GetComponent<Rigidbody>().velocity).z / MAX_VELOCITY * MAX_CAMERA_TARGET_DISTANCE;

        float myfov = GetComponent<Camera>().fieldOfView;

        if (myfov < defaultFOV)
        {
            // Zooming in below the default 55 scales the lead down proportionally, e.g. 44 gives
            // 0.8 of it.
            newdistance = newdistance * (myfov / defaultFOV);
        }

        float factor = 1;

        if (currentTransform.GetComponent<Rigidbody>().angularVelocity.magnitude > 3f)
        {
            factor = Mathf.Abs(currentTransform.GetComponent<Rigidbody>().angularVelocity.magnitude / 3);
        }

        // The multiplier 2 - factor stays 1 until spin exceeds 3 rad/s; at 4.5 rad/s it is 0.5 and
        // above 6 rad/s it flips sign.
        newdistance = newdistance * (2 - factor);

        // The clamp bounds the lead to the range -MAX_CAMERA_TARGET_DISTANCE to
        // +MAX_CAMERA_TARGET_DISTANCE regardless of the inputs above.
        newdistance = Mathf.Clamp(newdistance, -MAX_CAMERA_TARGET_DISTANCE, MAX_CAMERA_TARGET_DISTANCE);

        cameraTarget.localPosition = new Vector3(0, 0, newdistance);
    }
}
