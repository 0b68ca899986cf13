/*
 * Moves one stage through its event states. It is built in INTRO_CINEMATIC, goes to
 * WAITING_TO_BEGIN in StartEvent, then to UNDERWAY and finally to the end of the stage as
 * GiveControlToPlayer is called, ignoring the first gate call. It builds its PlayerManager from
 * the scenery weather and the stage data, finds the scene's StageTimerManager and two timing gates
 * by path, and reports stage start and end to the rally manager. Restarting resets the gates and
 * the skip flag so the sequence runs again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StageSceneManager : EventManager
{
    public StageSceneManager() : base()
    {
        Debug.Log("Initing StageManager");

        status = EventStatusEnums.EventStatus.INTRO_CINEMATIC;

        isForwardStage = GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().IsForwardStage;

        hasSkippedFirstGate = false;

        // sceneryManager is a base member read here. The base constructor runs before this body,
        // so it must already be assigned by then.
        playerManager = new PlayerManager(sceneryManager.Weather, isForwardStage, GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage());

        stageTimerManager = GameObject.Find("StageConfig").GetComponent<StageTimerManager>();

        TimingGates = new List<TimingGate>();
        TimingGates.Add(GameObject.Find("TimingGateSensors/TimingGateSensor1").GetComponent<TimingGate>());
        TimingGates.Add(GameObject.Find("TimingGateSensors/TimingGateSensor2").GetComponent<TimingGate>());
    }
    

    //Timing Functions
    public override void StartEvent(bool doKinematicDelay = true)
    {
        GameModeManager.RallyManager.OnStageStart();

        base.StartEvent(doKinematicDelay);

        // This is set after base.StartEvent, so it is the status in effect when the method
        // returns.
        status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;        
    }

    public override void OnEventOver(bool isTerminalDamage, bool endStageDebug = false)
    {
        Debug.Log("Stage Over");
        hudManager.OnStageOver(stageTimerManager.GetFormattedStageTimeString(), isTerminalDamage);

        // The HUD receives the formatted time first. Leaving UNDERWAY here stops StageTimerManager
        // from adding further frames to the clock.
        status = EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION;
        base.OnEventOver(isTerminalDamage, endStageDebug);
        

        GameModeManager.RallyManager.OnStageOver();
    }

    public override void SetRestartStage()
    {
        base.SetRestartStage();

        foreach(TimingGate gate in TimingGates)
        {
            gate.ResetForRestartStage();
        }
        hasSkippedFirstGate = false;
    }

    //Spawn kinematic handling
    public override void GiveControlToPlayer(bool isGate)
    {
        base.GiveControlToPlayer(isGate);

        // Example: three gate calls after StartEvent. The first only sets hasSkippedFirstGate, the
        // second moves WAITING_TO_BEGIN to UNDERWAY, and the third ends the stage. A non-gate call
        // skips the flag check entirely.
        if ((isGate && hasSkippedFirstGate) || !isGate)
        {
            switch (status)
            {
                case EventStatusEnums.EventStatus.UNDERWAY:
                    OnEventOver(false);
                    Debug.Log("----OnEventOver----");                    
                    break;
                case EventStatusEnums.EventStatus.WAITING_TO_BEGIN:
                    status = EventStatusEnums.EventStatus.UNDERWAY;
                    break;
                case EventStatusEnums.EventStatus.PAUSED:
                    Debug.LogError("error with toggle timing");
                    break;
            }
        }
        else
        {
            hasSkippedFirstGate = true;
        }
    }

    public override void ToggleStagePaused(Panel tempPanel)
    {

        base.ToggleStagePaused(tempPanel);



    }

    public override Boolean isStageForward()
    {
        return isForwardStage;
    }

    public override void OnDestroy()
    {
        GameEntryPoint.DestroyStageManager();
    }

}
