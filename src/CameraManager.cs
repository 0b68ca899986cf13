/*
 * Chooses which system drives the main camera from the event's status: the stage camera component
 * while waiting, running or paused, the Cinemachine brain before the stage and while finishing,
 * and neither during the intro cinematic. The constructor finds "Stage Camera" and its "Camera
 * Main" child by name, so they must be in the scene when it is created. Its owner must call Update
 * repeatedly, and any status the switch does not list throws. In replay the brain is used unless
 * photo mode is on.
 */
using Cinemachine;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;

public class CameraManager
{
    [HideInInspector] public CarCameras stageCamera;

    Transform CameraMainTransform;
    CinemachineBrain cinemachineBrain;

    [HideInInspector] public CameraQualitySettings cameraQualitySettings;

    public CameraManager()
    {
        stageCamera = GameObject.Find("Stage Camera").GetComponent<CarCameras>();
        CameraMainTransform = GameObject.Find("Stage Camera/Camera Main").transform;
        // Zeroes the main camera's local offset and rotation so it sits exactly on the stage
        // camera rig.
        CameraMainTransform.localPosition = Vector3.zero;
        CameraMainTransform.localRotation = Quaternion.identity;

        cinemachineBrain = GameObject.Find("Stage Camera").GetComponent<CinemachineBrain>();

        // Found by bare name, so this resolves to whichever active object named "Camera Main"
        // GameObject.Find returns first.
        cameraQualitySettings = GameObject.Find("Camera Main").GetComponent<CameraQualitySettings>();

        // Starts with the stage camera enabled and the brain disabled.
        EnableStageCamera();
    }

    public void Update()
    {
        switch (GameEntryPoint.EventManager.status)
        {
            case EventStatusEnums.EventStatus.INTRO_CINEMATIC:
                DisableCameraManagers();
                break;
            case EventStatusEnums.EventStatus.IN_PRE_STAGE_SCREEN:
                EnableCinemachineCamera();
                break;
            case EventStatusEnums.EventStatus.WAITING_TO_BEGIN:
                EnableStageCamera();
                break;
            case EventStatusEnums.EventStatus.UNDERWAY:
                EnableStageCamera();
                break;
            case EventStatusEnums.EventStatus.PAUSED:
                EnableStageCamera();
                break;
            case EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION:
                EnableCinemachineCamera();
                break;
            case EventStatusEnums.EventStatus.FINISHED:
                EnableCinemachineCamera();
                break;
            case EventStatusEnums.EventStatus.FINISHED_SCREEN:
                EnableCinemachineCamera();
                break;
            case EventStatusEnums.EventStatus.REPLAY:
                if (ReplayManager.Instance().isInPhotoMode)
                {
                    // In photo mode only the brain is turned off; the stage camera keeps whatever
                    // enabled state it already had.
                    DisableOnlyCinemachineCamera();
                }
                else
                {
                    EnableCinemachineCamera();
                }
                break;
            default:
                // Any status not listed above, including enum values added later, throws on every
                // call.
                throw new System.Exception();
        }
    }

    void DisableCameraManagers()
    {
        // Both drivers off, so neither moves the main camera.
        cinemachineBrain.enabled = false;
        stageCamera.enabled = false;
    }

    void DisableOnlyCinemachineCamera()
    {
        cinemachineBrain.enabled = false;
    }

    void EnableStageCamera()
    {
        stageCamera.enabled = true;
        cinemachineBrain.enabled = false;
    }

    void EnableCinemachineCamera()
    {
        stageCamera.enabled = false;
        cinemachineBrain.enabled = true;
    }

    public void SetCameraToBeAtCarForReplayStart()
    {
        // Moves the main camera's parent, the stage camera rig, onto the player's position; its
        // rotation is left unchanged.
        CameraMainTransform.parent.position = GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position;
    }
}
