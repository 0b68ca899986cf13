/*
 * At startup, sets both the LookAt and Follow targets of the attached Cinemachine ClearShot camera
 * to the player object's transform.
 */
using Cinemachine;
using UnityEngine;

public class AssignCarTarget_ClearShot : MonoBehaviour
{
    void Start()
    {
        GetComponent<CinemachineClearShot>().LookAt = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
        GetComponent<CinemachineClearShot>().Follow = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
    }
}
