/*
 * Tags a replay virtual camera with the behaviour ReplayCameraSwitcher uses to group and position
 * it; an unset value stays NONE.
 */
using UnityEngine;

public class ReplayCameraType : MonoBehaviour
{
    public enum CameraTypeBehaviour
    {
        GAMEPLAY,
        HELI,
        STATIC_FIXED,
        STATIC_PAN,
        DOLLY,
        NONE
    }

    [SerializeField]
    public CameraTypeBehaviour cameraTypeBehaviour = CameraTypeBehaviour.NONE;
}
