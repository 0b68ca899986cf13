/*
 * At startup, points the attached Cinemachine virtual camera's LookAt and Follow at the player
 * object's transform.
 */
using Cinemachine;
using UnityEngine;

public class AssignCarTarget : MonoBehaviour
{
    void Start()
    {
        GetComponent<CinemachineVirtualCamera>().LookAt = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
        GetComponent<CinemachineVirtualCamera>().Follow = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
    }
}
