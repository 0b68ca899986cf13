/*
 * Keeps the player's car on a stage laid out as an ordered list of waypoint positions, built once
 * in Start from the children of the "Waypoints Parent" object and reversed for reverse stages so
 * indices rise in the driving direction. Each frame of a running event, Update moves
 * CurrentWaypointIndex by at most one step through a neighbour comparison (a full scan in rally
 * school). It shows an off-track warning when the index has stepped backward, and starts the timed
 * reset coroutine when the car is too far from its waypoint or has fallen behind its start
 * waypoint. The coroutine moves the car to the current waypoint, adds a time penalty outside rally
 * school, then clears the flags that paused tracking. Stage progress is where the current index
 * sits between the starting and last waypoints.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using System;
using TMPro;
public class OutOfBoundsManager : MonoBehaviour
{
    /// <summary>
    /// Copied into RESET_DISTANCE in Start; Update starts a reset once the car is at least this
    /// many units from its current waypoint.
    /// </summary>
    private float INITIAL_RESET_DISTANCE = 17f;
    private List<Vector3> WaypointList;
    private bool isForwardStage;
    /// <summary>
    /// Waypoint nearest the car when Start runs; the zero point of stage progress and the index a
    /// car that falls behind it is sent back to.
    /// </summary>
    private int StartingWaypointIndex;
    private int CurrentWaypointIndex;
    /// <summary>
    /// Index held before the last one-step move; Update reads CurrentWaypointIndex &lt;=
    /// PrevWaypointIndex as driving the wrong way. It is set to -1 after each reset, so the warning
    /// stays off until the next move.
    /// </summary>
    private int PrevWaypointIndex;
    /// <summary>
    /// Waypoint counted as full progress: the one nearest the opposite spawn point, minus two.
    /// </summary>
    private int LastWaypointIndex;
    private int NumberOfWaypoints;
    /// <summary>
    /// While true, Update skips all tracking, so a running reset is not started again.
    /// </summary>
    private bool isShowingOutOfBoundsAnimation;
    private bool isResettingInProgress;
    /// <summary>
    /// Starts true so nothing is tracked before Start; ToggleDisabled, SetEnabled and the end of
    /// every reset change it.
    /// </summary>
    private bool isDisabled = true;
    private float distanceBetweenPlayerAndClosestWaypoint;
    #region MagicNumbers
    private const float SHOW_WARNING_DISTANCE = 10;
    private float RESET_DISTANCE;

    #endregion

    public void Start()
    {
        isDisabled = false;

        RESET_DISTANCE = INITIAL_RESET_DISTANCE;
        isForwardStage = GameEntryPoint.EventManager.isStageForward();
        WaypointList = new List<Vector3>();


        /* Init */
        bool discardedFirstElement = false;
        Transform waypointsParentTransform;
        // GameObject.Find gives null when no object has that name, so reading .transform throws,
        // and the catch turns the component off instead of running with no waypoint parent.
        try
        {
            waypointsParentTransform = GameObject.Find("Waypoints Parent").transform;
        }
        catch
        {
            this.enabled = false;
            MonoBehaviour.print("No Waypoints found, disabling OutOfBoundsManager");
            return;
        }

        foreach (Transform child in waypointsParentTransform)
        {
            // The first child is skipped whatever its name; later children count only if their
            // name is longer than five characters and contains "Waypoint". Their world positions
            // are stored in child order.
            if (!discardedFirstElement)
            {
                discardedFirstElement = true;
            }
            else if (child.gameObject.name.Length > 5 && child.name.Contains("Waypoint"))
            {
                WaypointList.Add(child.position);
            }
        }

        // An empty list is only logged here; Start carries on, and Update later returns early.
        if(WaypointList.Count == 0)
        {
            MonoBehaviour.print("No Waypoints found, disabling OutOfBoundsManager---");
        }

        // Calculate how close to the end of the stage we got. 
        if (!isForwardStage)
        {
            // Reversing makes index 0 the reverse run's start, so every index comparison means the
            // same in both directions. A reverse run ends near the forward spawn, and a forward
            // run near the reverse spawn.
            WaypointList.Reverse();
            LastWaypointIndex = FindClosestWaypointToPosition(GameObject.Find("SpawnPositionForward").transform.position);
        }
        else
        {
            LastWaypointIndex = FindClosestWaypointToPosition(GameObject.Find("SpawnPositionReverse").transform.position);
        }
        // Example: if waypoint 50 is nearest the far spawn, progress reaches 1 at index 48.
        LastWaypointIndex -= 2;

        // Get which waypoint is closest to where the car is.
        CurrentWaypointIndex = StartingWaypointIndex = FindClosestWaypointToCar();

        // Set once the list is final; the clamps below use it as the upper index bound.
        NumberOfWaypoints = WaypointList.Count;

        if (NumberOfWaypoints == 0)
        {
            Debug.LogError("Error: No waypoints for this stage");
        }

        isShowingOutOfBoundsAnimation = false;
        isResettingInProgress = false;

    }
    private void UpdateStageProgress()
    {
        // Example: start 3, last 43, current 23 gives 20 / 40 = 0.5. Being behind the start gives
        // a negative value that the clamp raises to 0.
        float progress = (CurrentWaypointIndex - StartingWaypointIndex) / (float)(LastWaypointIndex - StartingWaypointIndex);
        GameEntryPoint.EventManager.hudManager.UpdateStageProgress(Mathf.Clamp01(progress));
    }
    public void ToggleDisabled()
    {
        isDisabled = !isDisabled;
    }
    public void SetEnabled()
    {
        isDisabled = false;
    }
    private void Update()
    {
        if (!isShowingOutOfBoundsAnimation && GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY && !isDisabled)
        {
            // Returning here also skips the progress update at the end of this method for this
            // frame.
            if (WaypointList.Count == 0)
            {
                return;
            }
            
            if (GameEntryPoint.EventManager is RallySchoolSceneManager)
            {
                // In rally school the nearest waypoint is searched over the whole list each frame,
                // and no warning or reset follows from it.
                CurrentWaypointIndex = FindClosestWaypointToCar();
                distanceBetweenPlayerAndClosestWaypoint = Vector3.Distance(WaypointList[CurrentWaypointIndex], GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position);
            }
            else
            {
                // Moves the index at most one step per frame, so the car has to pass waypoints in
                // order; the distance is then measured to the updated index.
                CalculateDistanceToClosestWaypoint();
                distanceBetweenPlayerAndClosestWaypoint = Vector3.Distance(WaypointList[CurrentWaypointIndex], GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position);
            }

            
            // code for off-track only stuff to contain the player to the track
            if (!(GameEntryPoint.EventManager is RallySchoolSceneManager) && CurrentWaypointIndex <= PrevWaypointIndex)
            {
                GameEntryPoint.EventManager.hudManager.ShowOffTrackWarning();
            }
            else
            {
                GameEntryPoint.EventManager.hudManager.HideOffTrackWarning();
            }
            // Example: with RESET_DISTANCE 17, a car 17 or more units from its current waypoint is
            // reset to that waypoint.
            if (distanceBetweenPlayerAndClosestWaypoint >= RESET_DISTANCE && !(GameEntryPoint.EventManager is RallySchoolSceneManager))
            {
                isShowingOutOfBoundsAnimation = true;
                StartCoroutine(ResetCarOutOfBoundsAnimation());
            }
            
            // hard reset for the player when the player goes too off track that thye have taken a wrong turn   
            if ( !(GameEntryPoint.EventManager is RallySchoolSceneManager) && CurrentWaypointIndex < StartingWaypointIndex )
            {                
                isShowingOutOfBoundsAnimation = true;
                GameEntryPoint.EventManager.hudManager.HideOffTrackWarning();
                // The car goes back to the waypoint it started from, not the one it reached going
                // backward.
                CurrentWaypointIndex = StartingWaypointIndex;
                // A reset already showing (started above this frame) now places the car there: no second one.
                if (!isResettingInProgress) StartCoroutine(ResetCarOutOfBoundsAnimation());
            }
        }

        // Runs even while disabled or mid-reset, so the HUD keeps showing the progress of the last
        // known index.
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.WAITING_TO_BEGIN)
        {
            UpdateStageProgress();
        }
        
    }

    /// <summary>
    /// Takes 2.5 seconds in all. Update starts it with the default penalty of 5, HardReset with a
    /// given one; isResettingInProgress is set before the first yield, so both callers see a reset
    /// under way at once.
    /// </summary>
    IEnumerator ResetCarOutOfBoundsAnimation(float timePenalty=5f)
    {
        isResettingInProgress = true;
        GameEntryPoint.EventManager.hudManager.FadeScreenInOutRealtime();
        
        yield return new WaitForSeconds(1.5f);
        
        GameEntryPoint.EventManager.playerManager.ClearSkidmarks();
        // The car is made kinematic before it is moved and released half a second later, after the
        // camera has been snapped to it.
        GameEntryPoint.EventManager.playerManager.MakeKinematic();
       
        if (WaypointList.Count > 0)
        {
            GameEntryPoint.EventManager.playerManager.ResetCarToWaypoint(WaypointList[CurrentWaypointIndex], CalculateResetRotationOfCar());
            MonoBehaviour.print("resetting to waypoint: " + CurrentWaypointIndex);
        }
        else
        {
            GameEntryPoint.EventManager.playerManager.ResetCarSimple();
            MonoBehaviour.print("OutOfBoundsManager is not initialized, can't reset");
        }

        GameEntryPoint.EventManager.cameraManager.stageCamera.SetToWantedPositionImmediate();

        yield return new WaitForSeconds(0.5f);

        GameEntryPoint.EventManager.playerManager.DisableKinematic();
        // Skidmarks are cleared a second time after the car is released.
        GameEntryPoint.EventManager.playerManager.ClearSkidmarks();

        yield return new WaitForSeconds(0.5f);
        if (!(GameEntryPoint.EventManager is RallySchoolSceneManager))
        {
            GameEntryPoint.EventManager.hudManager.DisplayCarReset();
            GameEntryPoint.EventManager.stageTimerManager.AddTimePenalty(timePenalty);
        }
        // Turns tracking back on even if ToggleDisabled had switched it off before the reset.
        SetEnabled();
        ResetProperties();
    }
    public void CancelCarReset()
    {
        // Stops the sequence wherever it is; ResetProperties is not reached, so the reset and
        // animation flags keep their current values.
        StopAllCoroutines();
    }
    private void ResetProperties()
    {
        GameEntryPoint.EventManager.playerManager.isInWater = false;
        isResettingInProgress = false;
        isShowingOutOfBoundsAnimation = false;
        PrevWaypointIndex = -1;
    }
    private Quaternion CalculateResetRotationOfCar()
    {
        // Faces the car from its waypoint toward the next one; at the last waypoint the clamp
        // makes both ends the same point, giving a zero direction.
        return Quaternion.LookRotation(WaypointList[Mathf.Clamp(CurrentWaypointIndex + 1, 0, NumberOfWaypoints - 1)] - WaypointList[CurrentWaypointIndex]);
    }
    /// <summary>
    /// Linear scan seeded with waypoint 0's distance; the strict &lt; keeps the lowest index on
    /// ties, and an empty list returns 0.
    /// </summary>
    private int FindClosestWaypointToCar()
    {
        int closestWaypointIndex = 0;

        Vector3 playerPosition = GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position;
        float distanceToCompare = 0;
        for (int i = 0; i < WaypointList.Count; i++)
        {
            if (i == 0)
            {
                distanceToCompare = Vector3.Distance(WaypointList[closestWaypointIndex], playerPosition);
            }

            if (Vector3.Distance(WaypointList[i], playerPosition) < distanceToCompare)
            {
                closestWaypointIndex = i;
                distanceToCompare = Vector3.Distance(WaypointList[closestWaypointIndex], playerPosition);
            }
        }

        return closestWaypointIndex;

    }

    /// <summary>
    /// Same scan as FindClosestWaypointToCar for any point; Start uses it to find the stage finish.
    /// </summary>
    private int FindClosestWaypointToPosition(Vector3 position)
    {
        int closestWaypointIndex = 0;

        float distanceToCompare = 0;
        for (int i = 0; i < WaypointList.Count; i++)
        {
            if (i == 0)
            {
                distanceToCompare = Vector3.Distance(WaypointList[closestWaypointIndex], position);
            }

            if (Vector3.Distance(WaypointList[i], position) < distanceToCompare)
            {
                closestWaypointIndex = i;
                distanceToCompare = Vector3.Distance(WaypointList[closestWaypointIndex], position);
            }
        }

        return closestWaypointIndex;
    }

    /// <summary>
    /// Scratch values written fresh on every CalculateDistanceToClosestWaypoint call.
    /// </summary>
    private Vector3 playerPosition;
    private float distToPrevious;
    private float distToCurrent;
    private float distToNext;
    private float closestWaypointDistance;
    private float CalculateDistanceToClosestWaypoint()
    {
        playerPosition = GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position;
        // Only the neighbours one step either side are compared, clamped to the list ends. At
        // index 0 the previous neighbour is the current waypoint itself, so when it is nearest the
        // first branch still runs and sets PrevWaypointIndex equal to CurrentWaypointIndex without
        // moving; the next-neighbour clamp does the same at the last index.
        distToPrevious = Vector3.Distance(playerPosition, WaypointList[Mathf.Clamp(CurrentWaypointIndex - 1, 0, NumberOfWaypoints - 1)]);
        distToCurrent = Vector3.Distance(playerPosition, WaypointList[CurrentWaypointIndex]);
        distToNext = Vector3.Distance(playerPosition, WaypointList[Mathf.Clamp(CurrentWaypointIndex + 1, 0, NumberOfWaypoints - 1)]);

        closestWaypointDistance = Mathf.Min(distToPrevious, distToCurrent, distToNext);

        // Previous is tested first, so a tie between previous and next moves backward. Example: at
        // index 10 with distances 8, 5, 3 to waypoints 9, 10, 11, the minimum is 3, so
        // PrevWaypointIndex becomes 10 and CurrentWaypointIndex 11; if waypoint 10 is nearest,
        // neither index changes.
        if (closestWaypointDistance == distToPrevious)
        {
            PrevWaypointIndex = CurrentWaypointIndex;
            CurrentWaypointIndex = Mathf.Clamp(CurrentWaypointIndex - 1, 0, NumberOfWaypoints - 1);
        }
        else if (closestWaypointDistance == distToNext)
        {
            PrevWaypointIndex = CurrentWaypointIndex;
            CurrentWaypointIndex = Mathf.Clamp(CurrentWaypointIndex + 1, 0, NumberOfWaypoints - 1);
        }

        return closestWaypointDistance;
    }

    public void HardReset(float timePenalty=5f)
    {
        MonoBehaviour.print("Doing hard reset to car");
        // Ignored while a reset runs. Unlike Update, it does not set
        // isShowingOutOfBoundsAnimation, so tracking goes on until the coroutine clears its flags.
        if (!isResettingInProgress)
        {
            GameEntryPoint.EventManager.playerManager.particleManager.ResetParticlesForRestart();
            isResettingInProgress = true;
           StartCoroutine(ResetCarOutOfBoundsAnimation(timePenalty));
        }
    }

    public bool IsResettingInProgress()
    {
        return isResettingInProgress;
    }
    /// <summary>
    /// Lets other components set or clear the flag that blocks HardReset and the second reset in
    /// Update.
    /// </summary>
    public void SetResettingInProgress(bool value)
    {
        isResettingInProgress = value;
    }
    public List<Vector3> GetWaypointList()
    {
        // Returns the list itself, so changes made by a caller alter the waypoints used here.
        return WaypointList;
    }
    public int GetCurrentWaypointIndex()
    {
        return CurrentWaypointIndex;
    }
    public bool IsForwardStage()
    {
        return isForwardStage;
    }

    /*
     * @param offset: how many waypoints past the starting waypoint to append to the
     * camera initially to catch the player going up the track
     */
    public Vector3 GetStartingCarWaypoint(int offset)
    {
        // Example: start 5, offset 3 and 20 waypoints give index 8; offset 30 clamps to 19. The
        // second clamp repeats the first against the list's own count, and with fewer than two
        // waypoints the zero vector is returned.
        int waypointAfterStartingOffsetIndex = Mathf.Clamp(StartingWaypointIndex + offset, 0, NumberOfWaypoints-1);

        waypointAfterStartingOffsetIndex = Mathf.Clamp(waypointAfterStartingOffsetIndex, 0, WaypointList.Count - 1);

        Vector3 wPoint = Vector3.zero;
        if (WaypointList.Count > 1)
        {
            wPoint = WaypointList[waypointAfterStartingOffsetIndex];
        }

        return wPoint;
    }

    /*
     * @param offset: how many waypoints past the waypoint closest to the car to target
     * WHY > 0: waypoint is ahead of the car
     * WHY < 0: waypoint is behind of the car
     */
    public Vector3 GetWaypointClosestToCar(int offset)
    {
        // Scans the whole list on each call, apart from CurrentWaypointIndex; clamping and the
        // zero-vector fallback work as in GetStartingCarWaypoint.
        int waypointIndexNearestCarWithOffset = Mathf.Clamp(FindClosestWaypointToCar() + offset, 0, NumberOfWaypoints - 1);

        waypointIndexNearestCarWithOffset = Mathf.Clamp(waypointIndexNearestCarWithOffset, 0, WaypointList.Count - 1);

        Vector3 wPoint = Vector3.zero;
        if (WaypointList.Count > 1)
        {
            wPoint = WaypointList[waypointIndexNearestCarWithOffset];
        }

        return wPoint;
    }

    
}
