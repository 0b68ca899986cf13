/*
 * Gives lazily found static access to the results screen, the panel manager and the scene's event
 * manager, and drives the event manager every frame outside two scenes. The kind of event manager
 * is picked on first access: a RallySchool object comes first, then freeroam mode, and otherwise a
 * regular stage. Clearing the cached manager, through DestroyStageManager or when this object is
 * destroyed, makes the next access build a new one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameEntryPoint : MonoBehaviour
{
    public static StageResults StageResults
    {
        get
        {
            if (stageResults == null)
            {
                stageResults = GameObject.Find("StageOver/ResultsScreen/Results").GetComponent<StageResults>();
            }
            return GameEntryPoint.stageResults;
        }
        // The setters ignore assigned values, so only the getters fill these fields.
        set
        {
        }
    }

    public static PanelManager PanelManager
    {
        get
        {
            if (panelManager == null)
            {
                panelManager = GameObject.Find("Panels").GetComponent<PanelManager>();
            }
            return GameEntryPoint.panelManager;
        }
        set
        {
        }
    }

    public static EventManager EventManager
    {
        get
        {
            if (GameEntryPoint.eventManager == null)
            {
                // pick the type of stage
                if (GameObject.Find("RallySchool") != null)
                {
                    eventManager = new RallySchoolSceneManager();
                }
                else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
                {
                    eventManager = new FreeroamSceneManager();
                }
                else
                {
                    eventManager = new StageSceneManager();
                }
            }
            return GameEntryPoint.eventManager;
        }
        set
        {
        }
    }
    private static StageResults stageResults;
    private static PanelManager panelManager;
    private static EventManager eventManager;

    /// <summary>
    /// Clearing the field makes the next access build a new manager for the scene.
    /// </summary>
    public static void DestroyStageManager()
    {
        eventManager = null;
    }
    // Use this for initialization
    private void Start()
    {
        SettingsManager.UpdateSettings();
    }

    // Update is called once per frame
    private void Update()
    {
        Scene scene = SceneManager.GetActiveScene();
        // Build indices 1 and 3 are skipped. In any other scene, this call also creates the event
        // manager on the first frame.
        switch (scene.buildIndex)
        {
            case 1:
                break;
            case 3:
                break;
            default:
                GameEntryPoint.EventManager.Update();
                break;
        }
    }

    private void OnDestroy()
    {
        // Dropping the reference keeps a manager built for an unloaded scene from being reused.
        eventManager = null;
    }

    private void OnApplicationQuit()
    {
        print("OnApplicationQuit()");
    }
}
