/*
 * Holds the active game mode and the per-mode manager objects in static fields, so any code can
 * reach the current mode's season and rally data without a scene reference. SetGameMode swaps in
 * fresh managers for the chosen mode and discards the previous ones. The lookup methods route each
 * request to the manager that owns that mode's data. The component itself is kept as one
 * persistent instance across scene loads.
 */
using UnityEngine;

public class GameModeManager : MonoBehaviour
{
    private static GameModeManager _instance;

    /// <summary>
    /// NULL sets the mode without touching any manager; both lookup methods then log an error and
    /// return null.
    /// </summary>
    public enum GAME_MODES { FREEROAM, CUSTOM, TIME_ATTACK, CAREER, DAILY, WEEKLY,NULL };

    /// <summary>
    /// Shared by every caller; the lookup methods and the lazy RallyManager getter read it.
    /// </summary>
    public static GameModeManager.GAME_MODES GameMode;

    /// <summary>
    /// Finds an existing scene instance when Awake has not run yet and marks it persistent; it
    /// never creates one.
    /// </summary>
    public static GameModeManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<GameModeManager>();

                DontDestroyOnLoad(_instance.gameObject);

                _instance.Init();
            }

            return _instance;
        }
    }

    public ViewEventManager ViewEventManager;

    /// <summary>
    /// The first instance to wake becomes the singleton and survives scene loads; any later copy
    /// destroys its whole GameObject.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;

            DontDestroyOnLoad(this);

            Init();
        }
        else if (this != _instance)
        {
            Destroy(this.gameObject);
        }
    }

    private static CareerManager careerManager;
    /// <summary>
    /// Created on first read when unset, so assigning null makes the next read build a new one.
    /// </summary>
    public static CareerManager CareerManager
    {
        get
        {
            if (careerManager == null)
                careerManager = new CareerManager();

            return careerManager;
        }
        set
        {
            careerManager = value;
        }
    }

    /// <summary>
    /// A lazily created RallyManager takes whatever GameMode is current at that moment.
    /// </summary>
    private static RallyManager rallyManager;
    public static RallyManager RallyManager
    {
        get
        {
            if (rallyManager == null)
                rallyManager = new RallyManager(GameMode);

            return rallyManager;
        }
        set
        {
            rallyManager = value;
        }
    }

    //all game modes need to be able to access rally on top of careergame

    private static FreeroamManager freeroamManager;
    public static FreeroamManager FreeroamManager
    {
        get
        {
            if (freeroamManager == null)
                freeroamManager = new FreeroamManager();

            return freeroamManager;
        }
        set
        {
            freeroamManager = value;
        }
    }

    /// <summary>
    /// Every call builds new managers, even when the mode is unchanged, so stage or season data
    /// held by the previous RallyManager is lost. CareerManager is replaced only for CAREER, and
    /// NULL changes only GameMode.
    /// </summary>
    public static void SetGameMode(GAME_MODES Mode)
    {
        GameMode = Mode;

        switch (Mode)
        {
            case GAME_MODES.FREEROAM:
                RallyManager = null;
                FreeroamManager = new FreeroamManager();
                break;
            case GAME_MODES.CUSTOM:
                FreeroamManager = null;
                RallyManager = new RallyManager(Mode);
                break;
            case GAME_MODES.TIME_ATTACK:
                FreeroamManager = null;
                RallyManager = new RallyManager(Mode);
                break;
            case GAME_MODES.CAREER:
                FreeroamManager = null;
                RallyManager = new RallyManager(Mode);
                CareerManager = new CareerManager();
                break;
            case GAME_MODES.DAILY:
                FreeroamManager = null;
                RallyManager = new RallyManager(Mode);
                break;
            case GAME_MODES.WEEKLY:
                FreeroamManager = null;
                RallyManager = new RallyManager(Mode);
                break;
            case GAME_MODES.NULL:
                break;

            default:
                Debug.Log("error no default mode");
                break;
        }
    }

    private void Init()
    {
    }

    /// <summary>
    /// FREEROAM falls back to the rally season until the free-roam season has a selected car.
    /// Because SetGameMode cleared RallyManager, reading it there creates a new one under FREEROAM
    /// mode.
    /// </summary>
    public static Season GetSeasonDataCurrentGameMode()
    {
        switch (GameMode)
        {
            case GAME_MODES.FREEROAM:
                if (FreeroamManager.SeasonData.SelectedCar == null)
                {
                    return RallyManager.SeasonData;
                }
                else
                {
                    return FreeroamManager.SeasonData;
                }
            case GAME_MODES.CUSTOM:
                return RallyManager.SeasonData;
            case GAME_MODES.CAREER:
                return CareerManager.GetCurrentSeason();
            case GAME_MODES.TIME_ATTACK:
                return RallyManager.SeasonData;
            case GAME_MODES.DAILY:
                return RallyManager.SeasonData;
            case GAME_MODES.WEEKLY:
                return RallyManager.SeasonData;

            default:
                Debug.Log("error no default mode");
                break;
        }
        return null;
    }

    /// <summary>
    /// Routes by mode in the same way as GetSeasonDataCurrentGameMode. FREEROAM reads the free-roam
    /// manager, which its getter rebuilds if it was cleared, and CAREER asks the career manager for
    /// its current season's rally data.
    /// </summary>
    public static RallyData GetRallyDataCurrentGameMode()
    {
        switch (GameMode)
        {
            case GAME_MODES.FREEROAM:
                if (FreeroamManager == null)
                {
                    return RallyManager.RallyData;
                }
                else
                {
                    return FreeroamManager.RallyData;
                }
            case GAME_MODES.CUSTOM:
                return RallyManager.RallyData;
            case GAME_MODES.CAREER:
                return CareerManager.GetRallyDataCurrentSeason();
            case GAME_MODES.TIME_ATTACK:
                return RallyManager.RallyData;
            case GAME_MODES.DAILY:
                return RallyManager.RallyData;
            case GAME_MODES.WEEKLY:
                return RallyManager.RallyData;

            default:
                Debug.Log("error no default mode");
                break;
        }
        return null;
    }

}
