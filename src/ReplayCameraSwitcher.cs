/*
 * Chooses the live replay virtual camera by giving it Cinemachine priority 1 and every other
 * camera 0. Cameras under "ReplayCameras" are sorted by their ReplayCameraType into gameplay, heli
 * and cinematic lists, where the cinematic list holds every non-gameplay camera, heli included.
 * OnStartReplay picks a camera for the current mode, NextCameraMode cycles cinematic, heli and
 * gameplay, and UpdateCameras, called by its owner each frame, moves to another random cinematic
 * camera after a random delay of 4 to 10 seconds. Static and dolly cameras are anchored to one
 * shared temporary transform placed at a waypoint near the player.
 */
using Cinemachine;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReplayCameraSwitcher
{
    public enum CameraMode
    {
        CINEMATIC,
        HELI,
        GAMEPLAY
    }

    /// <summary>
    /// Set only here and in NextCameraMode, so the chosen mode carries over between replays.
    /// </summary>
    CameraMode cameraMode = CameraMode.CINEMATIC;

    Camera mainCamera;
    List<CinemachineVirtualCamera> CinematicCameras;
    List<CinemachineVirtualCamera> HeliCameras;
    List<CinemachineVirtualCamera> GameplayCameras;
    List<CinemachineVirtualCamera> AllCameras;

    float timeSinceLastSwitch = 0;
    /// <summary>
    /// -1 means no delay has been drawn yet; Reset sets it and UpdateRandomTimeUntilSwitch checks
    /// for it.
    /// </summary>
    float randomTimeUntilSwitch;

    /// <summary>
    /// Set when a dolly camera goes live; the next UpdateCameras then clears the live camera's
    /// LookAt.
    /// </summary>
    bool disableCameraLookAtNextFrame = false;

    /// <summary>
    /// Type of the live camera, which selects the range of the next delay; before any switch it
    /// holds the enum's first value, GAMEPLAY.
    /// </summary>
    ReplayCameraType.CameraTypeBehaviour currentCameraType;

    /// <summary>
    /// Static, so all instances share one anchor; each constructor run creates a new GameObject and
    /// overwrites this reference.
    /// </summary>
    static Transform tempTransform;

    public ReplayCameraSwitcher()
    {
        CinematicCameras = new List<CinemachineVirtualCamera>();
        HeliCameras = new List<CinemachineVirtualCamera>();
        GameplayCameras = new List<CinemachineVirtualCamera>();
        AllCameras = new List<CinemachineVirtualCamera>();

        var playerPosition = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;

        GameObject replayCameraParent = GameObject.Find("ReplayCameras");

        foreach (var camera in replayCameraParent.GetComponentsInChildren<CinemachineVirtualCamera>())
        {
            // Every virtual camera under ReplayCameras needs a ReplayCameraType component,
            // otherwise reading its field throws.
            var type = camera.GetComponent<ReplayCameraType>().cameraTypeBehaviour;

            if (type == ReplayCameraType.CameraTypeBehaviour.GAMEPLAY)
                GameplayCameras.Add(camera.GetComponent<CinemachineVirtualCamera>());

            if (type == ReplayCameraType.CameraTypeBehaviour.HELI)
                HeliCameras.Add(camera.GetComponent<CinemachineVirtualCamera>());

            // Heli cameras therefore end up in both HeliCameras and CinematicCameras.
            if (type != ReplayCameraType.CameraTypeBehaviour.GAMEPLAY)
                CinematicCameras.Add(camera);

            AllCameras.Add(camera);
        }

        SetTargetsForCameras();

        tempTransform = new GameObject().transform;
        tempTransform.gameObject.name = "tempTransformForReplayCameras";

        mainCamera = Camera.main;
    }

    void SetTargetsForCameras()
    {
        foreach (var camera in AllCameras)
        {
            // Default targets for every camera; static and dolly cameras have Follow replaced by
            // the waypoint anchor when they go live.
            camera.LookAt = camera.Follow = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
        }
    }

    public void OnStartReplay()
    {
        Reset();
        // The first camera is placed from the stage's starting waypoint rather than the waypoint
        // nearest the player.
        SetCameraLiveForCurrentGameMode(true, true);
        // Cleared after SetCameraLive, so a dolly camera chosen at replay start keeps its LookAt.
        disableCameraLookAtNextFrame = false;
    }

    void Reset()
    {
        timeSinceLastSwitch = 0;
        randomTimeUntilSwitch = -1;
    }

    public void NextCameraMode()
    {
        if (cameraMode == CameraMode.CINEMATIC)
        {
            cameraMode = CameraMode.HELI;
        }
        else if (cameraMode == CameraMode.HELI)
        {
            cameraMode = CameraMode.GAMEPLAY;
        }
        else if (cameraMode == CameraMode.GAMEPLAY)
        {
            cameraMode = CameraMode.CINEMATIC;
        }
        else
        {
            Debug.LogError("unknown camera mode");
        }

        Debug.Log("New Camera Mode: "+ cameraMode);

        // A new camera is chosen straight away from the waypoint nearest the player, but the
        // switch timer is not reset.
        SetCameraLiveForCurrentGameMode(false, false);
    }

    public void UpdateCameras()
    {
        // Scaled time, so the switch timer stops advancing while the time scale is zero.
        timeSinceLastSwitch += Time.deltaTime;

        if (disableCameraLookAtNextFrame)
            DisableLookAtForCurrentCamera();

        // True only on the frame the drawn delay runs out; the first call after Reset just draws a
        // delay.
        if (!UpdateRandomTimeUntilSwitch())
            return;

        switch (cameraMode)
        {
            case CameraMode.CINEMATIC:
                SetRandomCameraLive(CinematicCameras, false, false);
                break;
            case CameraMode.HELI:
            // Heli and gameplay modes keep their current camera; only cinematic mode rotates
            // automatically.
            case CameraMode.GAMEPLAY:
                break;
            default:
                Debug.LogError("unknown camera");
                break;
        }
    }

    void DisableLookAtForCurrentCamera()
    {
        foreach (var camera in AllCameras)
        {
            // Priority 1 marks the camera made live by SetCameraLive.
            if (camera.Priority == 1)
            {
                camera.LookAt = null;
                continue;
            }
        }

        disableCameraLookAtNextFrame = false;
    }

    void SetCameraLiveForCurrentGameMode(bool SetToStartingWaypoint, bool teleportToPosition)
    {
        switch (cameraMode)
        {
            case CameraMode.CINEMATIC:
                SetRandomCameraLive(CinematicCameras, SetToStartingWaypoint, teleportToPosition);
                break;
            case CameraMode.HELI:
                SetRandomCameraLive(HeliCameras, SetToStartingWaypoint, teleportToPosition);
                break;
            case CameraMode.GAMEPLAY:
                SetRandomCameraLive(GameplayCameras, SetToStartingWaypoint, teleportToPosition);
                break;
            default:
                Debug.LogError("unknown camera");
                break;
        }
    }

    bool UpdateRandomTimeUntilSwitch()
    {
        // The first call after Reset only draws a delay. Example: with a delay of 4.5, the first
        // frame where timeSinceLastSwitch exceeds 4.5 draws a new delay, restarts the count and
        // returns true.
        if (randomTimeUntilSwitch == -1)
        {
            randomTimeUntilSwitch = GenerateNewRandomTime();
        }
        else if (timeSinceLastSwitch > randomTimeUntilSwitch)
        {
            randomTimeUntilSwitch = GenerateNewRandomTime();
            timeSinceLastSwitch = 0;
            return true;
        }

        return false;
    }

    float GenerateNewRandomTime()
    {
        // The live camera's type at the moment of drawing decides the range: heli and gameplay
        // shots hold 5 to 10 seconds, every other type 4 to 5.
        if (currentCameraType == ReplayCameraType.CameraTypeBehaviour.GAMEPLAY ||
            currentCameraType == ReplayCameraType.CameraTypeBehaviour.HELI)
            return UnityEngine.Random.Range(5f, 10f);
        else
            return UnityEngine.Random.Range(4f, 5f);
    }

    public void SetRandomCameraLive(List<CinemachineVirtualCamera> cameraList, bool SetToStartingWaypoint, bool teleportToPosition)
    {
        SetCameraLive(GetRandomCamera(cameraList), SetToStartingWaypoint, teleportToPosition);
    }

    CinemachineVirtualCamera GetRandomCamera(List<CinemachineVirtualCamera> cameraList)
    {
        CinemachineVirtualCamera newCamera;

        // A one-camera list returns that camera even if it is already live; with several, draws
        // repeat until one that is not live comes up. An empty list throws on the index.
        if (cameraList.Count == 1)
        {
            return newCamera = cameraList[0];
        }
        else
        {
            newCamera = GetRandomCameraIndex(cameraList);

            while (newCamera.Priority == 1)
            {
                newCamera = GetRandomCameraIndex(cameraList);
                Debug.Log("searching...");
            }
        }

        return newCamera;
    }

    CinemachineVirtualCamera GetRandomCameraIndex(List<CinemachineVirtualCamera> cameraList)
    {
        // The int overload of Random.Range excludes its maximum, so every index from 0 to Count -
        // 1 can be returned.
        return cameraList[UnityEngine.Random.Range(0, cameraList.Count)];
    }

    void SetCameraLive(CinemachineVirtualCamera NewCamera, bool SetToStartingWaypoint = false, bool teleportToPosition = false)
    {
        // Stored so the next delay drawn in UpdateRandomTimeUntilSwitch uses this camera's type.
        currentCameraType = NewCamera.GetComponent<ReplayCameraType>().cameraTypeBehaviour;

        InitCameraPosition(NewCamera, currentCameraType, SetToStartingWaypoint);

        // After the loop below this is the only camera at priority 1, the highest, which the
        // Cinemachine brain picks as live.
        NewCamera.Priority = 1;

        foreach (var camera in AllCameras)
        {
            if (camera != NewCamera)
            {
                camera.Priority = 0;
            }
        }

        // Morning, afternoon and sunset weather give a far clip plane of 950; any other weather
        // gives 400.
        if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Morning ||
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Afternoon ||
            GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Sunset)
        {
            mainCamera.farClipPlane = 950;

        }
        else
        {
            mainCamera.farClipPlane = 400;
        }

        // The lens field of view is also copied straight onto the main camera.
        mainCamera.fieldOfView = NewCamera.m_Lens.FieldOfView;
    }

    void InitCameraPosition(CinemachineVirtualCamera NewCamera, ReplayCameraType.CameraTypeBehaviour cameraBehaviour, bool SetToStartingWaypoint = false)
    {
        // Gameplay, heli and any other type keep their existing targets and are not moved.
        switch (cameraBehaviour)
        {
            case ReplayCameraType.CameraTypeBehaviour.STATIC_FIXED:
                InitStaticFixedCamera(NewCamera, SetToStartingWaypoint);
                break;
            case ReplayCameraType.CameraTypeBehaviour.STATIC_PAN:
                InitStaticPanCamera(NewCamera, SetToStartingWaypoint);
                break;
            case ReplayCameraType.CameraTypeBehaviour.DOLLY:
                InitDollyCamera(NewCamera, SetToStartingWaypoint);
                break;
            case ReplayCameraType.CameraTypeBehaviour.GAMEPLAY:
            case ReplayCameraType.CameraTypeBehaviour.HELI:
                break;
            default:
                break;
        }
    }

    void InitStaticFixedCamera(CinemachineVirtualCamera cinemachineVirtualCamera, bool SetToStartingWaypoint = false)
    {
        // Follow points at the shared anchor, and since later calls move that same transform,
        // every camera following it moves too.
        var wayPointTransform = MoveCameraAheadOfCar(SetToStartingWaypoint); 

        cinemachineVirtualCamera.Follow = wayPointTransform;
        cinemachineVirtualCamera.LookAt = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
    }

    void InitStaticPanCamera(CinemachineVirtualCamera cinemachineVirtualCamera, bool SetToStartingWaypoint = false)
    {
        var wayPointTransform = MoveCameraAheadOfCar(SetToStartingWaypoint);

        // Same targets as the static fixed camera: the waypoint anchor to follow and the player to
        // look at.
        cinemachineVirtualCamera.Follow = wayPointTransform;
        cinemachineVirtualCamera.LookAt = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;

    }

    void InitDollyCamera(CinemachineVirtualCamera cinemachineVirtualCamera, bool SetToStartingWaypoint = false)
    {
        var wayPointTransform = MoveCameraAheadOfCar(SetToStartingWaypoint);

        // Starts the camera's PlayableDirector; the LookAt set below is cleared on the next
        // UpdateCameras through disableCameraLookAtNextFrame.
        cinemachineVirtualCamera.GetComponent<UnityEngine.Playables.PlayableDirector>().Play();
        disableCameraLookAtNextFrame = true;

        cinemachineVirtualCamera.Follow = wayPointTransform;
        cinemachineVirtualCamera.LookAt = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;

        // Moves the CinemachineSmoothPath found under the camera's parent onto the waypoint, so
        // the dolly track is placed there.
        cinemachineVirtualCamera.transform.parent.GetComponentInChildren<CinemachineSmoothPath>().transform.position = wayPointTransform.position;
    }

    /// <summary>
    /// Instead of using the position of the car, gets a position based on the car and the nearest waypoints, to make the camera more reactive to the waypoints of the track
    /// </summary>
    /// <returns></returns>
    static Transform MoveCameraAheadOfCar(bool SetToStartingWaypoint = false)
    {
        var waypointTrackingIndex = 6;

        if (SetToStartingWaypoint)
        {
            Debug.Log("SetToStartingWaypoint");
            // Both lookups overwrite the position of the single shared tempTransform and return it
            // rather than creating a new transform.
            tempTransform.position = GameEntryPoint.EventManager.outOfBoundsManager.GetStartingCarWaypoint(waypointTrackingIndex);
        }
        else
        {
            tempTransform.position = GameEntryPoint.EventManager.outOfBoundsManager.GetWaypointClosestToCar(waypointTrackingIndex);
        }
        
        return tempTransform;
    }
}
