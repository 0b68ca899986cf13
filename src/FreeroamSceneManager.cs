/*
 * Runs the free-roam scene as an event that has no scored end. It decides whether the introduction
 * cutscene, the game-complete cutscene or neither plays, and it moves a status value through
 * WAITING_TO_BEGIN, UNDERWAY and FINISHED as control passes to the player. The constructor keeps
 * the scene's GameIntroduction component, and StartEvent reads two saved flags to pick a path.
 * When a cutscene runs, that component calls StartEvent and GiveControlToPlayer again when it
 * ends. Input switches between the default and UI control maps along the way.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class FreeroamSceneManager : EventManager
{
    /// <summary>
    /// Null when the scene has no object named GameIntroduction; every later use checks for that.
    /// </summary>
    private GameIntroduction _gameIntroduction;

    // Constructor
    public FreeroamSceneManager() : base()
    {
        Debug.Log("Initing FreeroamSceneManager");

        status = EventStatusEnums.EventStatus.INTRO_CINEMATIC;

        if (CheckIfIntroObjectExists())
        {
            Debug.Log("Game Intro exists");
            _gameIntroduction = GameObject.Find("GameIntroduction").GetComponent<GameIntroduction>();

            // If the intro has already played and no game-complete cutscene is pending, the Buddha
            // object is hidden up front; status is INTRO_CINEMATIC on every branch.
            if (SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 1 && SaveGame.GetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 0) == 0)
            {
                _gameIntroduction.Hide();
                status = EventStatusEnums.EventStatus.INTRO_CINEMATIC;
            }
            else
            {
                status = EventStatusEnums.EventStatus.INTRO_CINEMATIC;
            }
        }
        else
        {
            Debug.LogWarning("Game intro does not exist, this is ok if it's not finland freeroam");
        }

        // Built from the current stage of the active mode's rally data, so the game mode must
        // already be set when this constructor runs.
        playerManager = new PlayerManager(sceneryManager.Weather, true, GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage(), null);
    }

    public override void StartEvent(bool doKinematicDelay = false)
    {
        Debug.Log("--------------------------------------------StartEvent------------------------------------------------------------");

        base.StartEvent(doKinematicDelay);

        // The intro plays only while its saved flag is 0 and only in the scene at build index 4.
        // Otherwise a pending game-complete flag plays that cutscene, and failing both, the player
        // waits with the UI map on. If the intro path is chosen but no GameIntroduction exists,
        // status and maps are left as they were.
        if (SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 0 &&
            SceneManager.GetActiveScene().buildIndex == 4)
        {
            Debug.Log("Show Introduction------------------------------------------------------------");

            if (_gameIntroduction != null)
            {
                status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;

                _gameIntroduction.StartIntroduction();

                ControlSchemeManager.EnableDefaultMap(true);
            }
        }
        else if (SaveGame.GetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 0) == 1 && _gameIntroduction != null)
        {
            Debug.Log("Show Game Complete------------------------------------------------------------");

            status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;

            _gameIntroduction.StartGameCompleteCutscene();

            ControlSchemeManager.EnableDefaultMap(true);
        }
        else
        {
            Debug.Log("Not showing Introduction------------------------------------------------------------");

            status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;

            ControlSchemeManager.EnableUIMap(true);
        }


    }

    public override void OnEventOver(bool isTerminalDamages, bool endStageDebug = false)
    {
        // Ending the roam only logs a warning; nothing is torn down or saved here.
        Debug.LogWarning("Roam Over, not doing anything though");
    }

    //called by the end of cutscene animation
    public override void GiveControlToPlayer(bool isGate)
    {
        base.GiveControlToPlayer(isGate);

        // The first call after StartEvent moves WAITING_TO_BEGIN to UNDERWAY and turns the UI map
        // off. A call while UNDERWAY marks the roam FINISHED and calls OnEventOver. Every other
        // state is ignored.
        switch (status)
        {
            case EventStatusEnums.EventStatus.WAITING_TO_BEGIN:
                status = EventStatusEnums.EventStatus.UNDERWAY;
                ControlSchemeManager.EnableUIMap(false);
                break;
            case EventStatusEnums.EventStatus.UNDERWAY:
                status = EventStatusEnums.EventStatus.FINISHED;
                OnEventOver(false);
                break;
            case EventStatusEnums.EventStatus.PAUSED:
            case EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION:
            case EventStatusEnums.EventStatus.FINISHED:
            default:
                break;
        }
    }

    private bool CheckIfIntroObjectExists()
    {
        return GameObject.Find("GameIntroduction") != null;
    }

    /// <summary>
    /// Ending the intro cinematic runs StartEvent right away, which then picks the cutscene path
    /// from the saved flags.
    /// </summary>
    public override void EndIntroCinematic()
    {
        base.EndIntroCinematic();

        StartEvent(false);
    }

    public override bool isStageForward()
    {
        return true;
    }

    public override void ToggleStagePaused(Panel tempPanel)
    {
        base.ToggleStagePaused(tempPanel);
    }

    /// <summary>
    /// Asks GameEntryPoint to destroy its stage manager when this object is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        GameEntryPoint.DestroyStageManager();
    }
}
