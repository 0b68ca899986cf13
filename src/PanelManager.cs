/*
 * Runs menu navigation as a stack of Panel objects whose top entry is the visible one. Adding a
 * panel hides the current top, then pushes and shows the new one; popping hides the top, fires its
 * OnPanelPopped event and removes it. GoBack pops a non-base panel and shows the one beneath.
 * Start sets the scene up by build index: the main menu picks the intro or demo panel and may
 * queue the rally-complete screen, while indices other than 1 and 3 clear history to the stage
 * intro cinematic. Update forwards Rewired player 0 actions to back handling or to the selected
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Rewired;
using Rewired.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class PanelManager : MonoBehaviour
{
    // Camera
    private Camera main_camera;
    [SerializeField]
    public CanvasGroup InStageCanvas;
    [SerializeField]
    public Canvas HUDCanvas;
    [SerializeField]
    public Canvas PanelsCanvas;

    // Panels
    [SerializeField]
    public RallyCompleteScreen RallyCompleteScreen;
    [SerializeField]
    public SeasonStandingsScreen SeasonStandingsScreen;
    [SerializeField]
    public SeasonDashboardUI SeasonDashboardUI;

    [SerializeField]
    public StageIntroCinematic StageIntroCinematic;

    [SerializeField]
    public Selectable IntroductionButton;

    [SerializeField]
    public Panel DemoPanel;
    
    [SerializeField]
    public Panel FirstIntroPanel;

    [SerializeField]
    public Panel MainPanel;

    [SerializeField]
    public Panel ExitPanel;

    [SerializeField]
    public Panel CarChooserPanel;

    [SerializeField]
    public Panel CarUnlockedPanel;

    [SerializeField]
    public Panel BonusUnlockedPanel;

    [SerializeField]
    public Panel CareerClassesDashboardPanel;

    [SerializeField]
    public Panel Group2CareerDashboardPanel;

    [SerializeField]
    public Panel Group3CareerDashboardPanel;

    [SerializeField]
    public Panel Group4CareerDashboardPanel;

    [SerializeField]
    public Panel GroupBCareerDashboardPanel;

    [SerializeField]
    public Panel GroupSCareerDashboardPanel;

    [SerializeField]
    public Panel GroupACareerDashboardPanel;

    [SerializeField]
    public Panel CareerSeasonInProgressPanel;

    private CameraMoverMainMenu cameraMoverMainMenu;

    // Car Chooser
    [SerializeField]
    public DioramaManager DioramaManager;

    private CarChooserManager carChooserManager;


    /// <summary>
    /// The top of the stack is the panel on screen. Panels below it were hidden when covered and
    /// keep their LastSelected for when they are shown again.
    /// </summary>
    private Stack<Panel> panelStack = new Stack<Panel>();

    /// <summary>
    /// While this is false, Update ignores back presses. It is turned off for the stage intro,
    /// standings and season-complete flows, and turned on again by AddRacePanel and the
    /// custom-event return.
    /// </summary>
    [HideInInspector]
    private bool BackButtonEnabled = true;

    public Camera mainCamera
    {
        // Looks up Camera.main on the first read and reuses it afterwards.
        get
        {
            if (main_camera == null)
            {
                main_camera = Camera.main;
            }
            return main_camera;
        }
        set { }
    }

    public void SetFreeRoamGameMode()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.FREEROAM);
        // Free roam, custom, time attack and weekly modes clear the rally manager's season data
        // here; career and daily modes leave it as it is.
        ClearSeasonData();
    }

    public void SetCustomEventGameMode()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.CUSTOM);
        ClearSeasonData();
    }

    public void SetCareerGameMode()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.CAREER);
    }

    public void SetTimeChaserGameMode()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.TIME_ATTACK);
        ClearSeasonData();
    }

    private void ClearSeasonData()
    {
        GameModeManager.RallyManager.ClearSeasonData();
    }

    public void SetDailyChallengeGameMode()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.DAILY);
    }

    public void SetWeeklyChallengeGameMode()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.WEEKLY);
        ClearSeasonData();
    }

    public void OnIntroSettingsComplete()
    {
        // Replaces all history with the demo panel and saves both flags, so the next main-menu
        // Start shows the demo panel and hides the introduction button.
        AddPanelClearHistory(DemoPanel);
        SaveGame.SetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 1);
        SaveGame.SetInt(SaveConstants.SHOW_INTRO_MAIN_MENU, 1);
        SaveGame.Save();
    }

    public void EnableIntroductionButton()
    {
        // 0 is the default when no saved value exists, so a fresh profile shows the introduction
        // button and makes it the main panel's first selection.
        if (SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 0)
        {
            ButtonUtilities.EnableButtonAndUpdateNavigation(IntroductionButton);
            MainPanel.FirstSelected = IntroductionButton.gameObject;
        }
        else
        {
            ButtonUtilities.HideButtonAndUpdateNavigation(IntroductionButton);
        }
    }
    
    void Start()
    {
        mainCamera = Camera.main;

        var currentScene = SceneManager.GetActiveScene();
        switch (currentScene.buildIndex)
        {
            // Build index 1 needs no setup here.
            case 1:
                break;

            case 3:
                // main screen
                Time.timeScale = 1f;
                transform.Find("Main Menu").gameObject.SetActive(true);

                // cache dioramas
                DioramaManager = GameObject.Find("Dioramas").GetComponent<DioramaManager>();

                //Enable/Disable Introduction Button
                EnableIntroductionButton();

                // The flag is set by OnIntroSettingsComplete; until then the first intro panel is
                // shown instead of the demo panel.
                if (SaveGame.GetInt(SaveConstants.SHOW_INTRO_MAIN_MENU, 0) == 0)
                {
                    print("Showing the The first profile settings panel in main menu");
                    // Show the the first profile settings panel instead of the demo panel
                    AddPanelAddToHistory(FirstIntroPanel);
                }
                else
                {
                    AddPanelAddToHistory(DemoPanel);
                }

                if (carChooserManager == null)
                {
                    carChooserManager = GameObject.Find("CarChooser").GetComponent<CarChooserManager>();
                }

                // Back from a career or custom rally's last stage: its rally-complete screen plays, and
                // after a season's last rally the standings lead on to the season-complete screen.
                if ((GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER && GameModeManager.CareerManager.CheckDisplayEndOfRallyAnimation())
                    || (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM && GameModeManager.GetRallyDataCurrentGameMode().CheckDisplayEndOfRallyAnimation()))
                {
                    // Standings are prepared before the rally-complete screen so they can follow
                    // it. SkipSeasonCompleteScreen is true for a custom rally, and for a career
                    // rally when no end-of-season animation is due.
                    SeasonStandingsScreen.Init();
                    SeasonStandingsScreen.SkipSeasonCompleteScreen = GameModeManager.GameMode != GameModeManager.GAME_MODES.CAREER || !GameModeManager.CareerManager.CheckDisplayEndOfSeasonAnimation();
                    // Pushed over the intro or demo panel added above, so popping it returns to
                    // that panel.
                    AddPanelAddToHistory(RallyCompleteScreen.GetComponent<Panel>());
                    RallyCompleteScreen.ShowRallyCompleteScreen();
                    if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
                    {
                        GameModeManager.CareerManager.ResetRallyOverData();
                    }
                }
                break;

            default:
                // its the flashback screen, enable all stage related UI
                transform.Find("Stage").gameObject.SetActive(true);
                transform.Find("Settings").gameObject.SetActive(true);

                transform.Find("Main Menu").gameObject.SetActive(false);

                // Clearing history leaves the intro cinematic as the only panel, and back presses
                // stay disabled until a later call enables them.
                AddPanelClearHistory(transform.Find("Stage/Intro/Intro Cinematic").GetComponent<Panel>());

                DisableInStageBG();
                SetBackButtonActive(false);
                
                StageIntroCinematic.enabled = true;
                StageIntroCinematic.BeginCinematic();
                
                break;
        }
    }

    // called when stage is complete and season results should be shown first
    public void PopThenShowSeasonCompleteInDashboard()
    {
        print("Showing the season complete screen");
        SetBackButtonActive(false);
        PopPanel(); // pop the standings screen proceed to series dash board first

        // The one-argument call inside AddCareerDashboardPanel binds to the overload without
        // showPanel, so this builds the stack Main, ClassesDashboard, class dashboard with only
        // the last one shown; the false passed below means no extra pop. The first two are pushed
        // silently, and their Hide calls leave LastSelected unchanged because Panel.Hide records
        // it only after a Show.
        AddPanelAddToHistory(MainPanel, false);
        AddPanelAddToHistory(CareerClassesDashboardPanel, false);
        AddCareerDashboardPanel(GameModeManager.CareerManager.GetCurrentSeason().CarClass, false);
        SeasonDashboardUI.DoAnimationForSeason(GameModeManager.CareerManager.GetCurrentSeason());
        
        GameModeManager.CareerManager.ResetSeasonOverData();
    }

    void Update()
    {
        // Action 17 or 28 triggers back handling. The else-if chain handles at most one of back,
        // left, right or shuffle per frame, with back checked first.
        if ((ReInput.players.GetPlayer(0).GetButtonDown(17)
        || ReInput.players.GetPlayer(0).GetButtonDown(28)) && BackButtonEnabled)
        {
            // At the root demo panel, back opens the exit panel instead of popping.
            if (panelStack.Count == 1 && isPanelInStack(DemoPanel.name))
            {
                AddPanelAddToHistory(ExitPanel);
            }
            else
            {
                GoBack();
            }
        }
        else if (ReInput.players.GetPlayer(0).GetNegativeButtonDown(14))
        {
            // The negative and positive sides of action 14 become left and right events.
            // ExecuteEvents.Execute calls the handler on the selected object and does nothing when
            // that object has none.
            ExecuteEvents.Execute<IControllerEventHandler>(EventSystem.current.currentSelectedGameObject, null, (x, y) => x.LeftSelectedEvent());
        }
        else if (ReInput.players.GetPlayer(0).GetButtonDown(14))
        {
            ExecuteEvents.Execute<IControllerEventHandler>(EventSystem.current.currentSelectedGameObject, null, (x, y) => x.RightSelectedEvent());
        }
        else if (ReInput.players.GetPlayer(0).GetButtonDown(48))
        {
            ExecuteEvents.Execute<IControllerEventHandler>(EventSystem.current.currentSelectedGameObject, null, (x, y) => x.ShuffleButtonEvent());
        }

        // Repeat events for a held action 14 are checked outside the chain above, so they can fire
        // in the same frame as a press event.
        if (ReInput.players.GetPlayer(0).GetNegativeButtonRepeating(14))
        {
            ExecuteEvents.Execute<IControllerHeldEventHandler>(EventSystem.current.currentSelectedGameObject, null, (x, y) => x.LeftHeldEvent());
        }
        else if (ReInput.players.GetPlayer(0).GetButtonRepeating(14))
        {
            ExecuteEvents.Execute<IControllerHeldEventHandler>(EventSystem.current.currentSelectedGameObject, null, (x, y) => x.RightHeldEvent());
        }
    }

    /// <summary>
    /// Replaces the top panel. AddCareerPanel then picks the season-in-progress panel when a season
    /// is running, and the classes dashboard otherwise.
    /// </summary>
    public void PopThenAddCareerPanel()
    {
        PopPanel();
        AddCareerPanel();
    }

    public void PopTwiceThenAddCareerPanel()
    {
        // Removes two panels before adding one. PopPanel on an empty stack throws, because
        // Stack.Peek does.
        PopPanel();
        PopPanel();
        AddCareerPanel();
    }

    public void AddCareerPanel()
    {
        SetCareerGameMode();

        // go to ongoing season screen if there is an ongoing season
        // otherwise, go to full dashboard

        if (GameModeManager.CareerManager.IsASeasonInProgress())
        {
            AddPanelAddToHistory(CareerSeasonInProgressPanel);
        }
        else
        {
            AddPanelAddToHistory(CareerClassesDashboardPanel);
        }
    }

    public void AddRacePanel()
    {
        SetBackButtonActive(true);
        AddPanelAddToHistory(MainPanel);
    }

    public void AddMainPanelAfterRallyCompleteScreenCustomEvent()
    {
        SetBackButtonActive(true);
        // PopAllPanels fires OnPanelPopped only for the top panel, so the main panel becomes the
        // sole entry.
        PopAllPanels();
        AddPanelAddToHistory(MainPanel);
    }

    public void PopThenAddCareerPanelNoSeasonCheck()
    {
        PopPanel();
        SetCareerGameMode();
        AddCareerClassesDashboardPanel();
    }

    public void AddCareerClassesDashboardPanel()
    {
        AddPanelAddToHistory(CareerClassesDashboardPanel);
    }

    public void AddCareerDashboardPanel(Car.CarClass carClass, bool PopBonusUnlockedScreen)
    {
        if (PopBonusUnlockedScreen)
        {
            PopPanel();
        }

        // An unknown class logs an error and pushes nothing, leaving the stack as the optional pop
        // left it.
        switch (carClass)
        {
            case Car.CarClass.GROUP_2:
                AddPanelAddToHistory(Group2CareerDashboardPanel);
                break;
            case Car.CarClass.GROUP_3:
                AddPanelAddToHistory(Group3CareerDashboardPanel);
                break;
            case Car.CarClass.GROUP_4:
                AddPanelAddToHistory(Group4CareerDashboardPanel);
                break;
            case Car.CarClass.GROUP_B:
                AddPanelAddToHistory(GroupBCareerDashboardPanel);
                break;
            case Car.CarClass.GROUP_S:
                AddPanelAddToHistory(GroupSCareerDashboardPanel);
                break;
            case Car.CarClass.GROUP_A:
                AddPanelAddToHistory(GroupACareerDashboardPanel);
                break;
            default:
                Debug.LogError("Car class not found");
                break;
        }

    }

    public void AddSeasonStandingsPanel()
    {
        // Removes two panels in total, one here and one in PopThenAddPanelAddToHistory, then
        // pushes the standings and refreshes them after they are shown.
        SetBackButtonActive(false);
        PopPanel();
        PopThenAddPanelAddToHistory(SeasonStandingsScreen.GetComponent<Panel>());
        SeasonStandingsScreen.Refresh();
    }

    public void AddCarUnlockedPanel()
    {
        PopThenAddPanelAddToHistory(CarUnlockedPanel);
    }

    public void AddBonusUnlockedPanel()
    {
        PopThenAddPanelAddToHistory(BonusUnlockedPanel);
    }

    private void DisplayContentsOfPanelStack()
    {
    }

    /// <summary>
    /// This overload is chosen for one-argument calls. The current top is hidden before the active
    /// check, so an inactive panel throws with the old top still on the stack but hidden.
    /// </summary>
    public void AddPanelAddToHistory(Panel panel)
    {
        if (panelStack == null)
        {
            panelStack = new Stack<Panel>();
        }

        if (panelStack.Count > 0)
        {
            panelStack.Peek().Hide();
        }

        if (panel.gameObject.activeInHierarchy)
        {
            panelStack.Push(panel);
            panelStack.Peek().Show();
            panelStack.Peek().OnPanelPushed();

            if (panel.CanMakeSound)
            {
                AudioController.Play(AudioItemIDConstants.ButtonClick);
            }
        }
        else
        {
            throw new System.Exception(panel.gameObject + "- is not active");
        }

        DisplayContentsOfPanelStack();
    }
    public void AddPanelAddToHistory(Panel panel, bool showPanel = true)
    {
        if (panelStack == null)
        {
            panelStack = new Stack<Panel>();
        }

        if (panelStack.Count > 0)
        {
            panelStack.Peek().Hide();
        }

        if (panel.gameObject.activeInHierarchy && showPanel)
        {
            panelStack.Push(panel);
            panelStack.Peek().Show();
            panelStack.Peek().OnPanelPushed();

            if (panel.CanMakeSound)
            {
                AudioController.Play(AudioItemIDConstants.ButtonClick);
            }
        }
        else if (panel.gameObject.activeInHierarchy && !showPanel)
        {
            // Pushed without Show, OnPanelPushed or the click sound; it is first shown when GoBack
            // reaches it.
            panelStack.Push(panel);
        }
        else
        {
            throw new System.Exception(panel.gameObject + "- is not active");
        }

        DisplayContentsOfPanelStack();
    }
    public void AddPanelClearHistory(Panel panel)
    {
        if (panelStack == null)
        {
            panelStack = new Stack<Panel>();
        }

        if (panelStack.Count > 0)
        {
            panelStack.Peek().Hide();
        }

        // Earlier panels are dropped without OnPanelPopped, and only the old top is hidden. The
        // new panel gets Show but no OnPanelPushed, no sound and no active check.
        panelStack.Clear();
        panelStack.Push(panel);
        panelStack.Peek().Show();

        DisplayContentsOfPanelStack();
    }

    public void PopAllPanels()
    {
        DisplayContentsOfPanelStack();

        if (panelStack.Count > 0)
        {
            panelStack.Peek().OnPanelPopped();
            panelStack.Peek().Hide();
            panelStack.Clear();
        }
    }

    private void PopPanel()
    {
        // Hide runs while the panel is still on top, recording the current selection as its
        // LastSelected. The panel beneath is not shown here, so callers push a panel or call
        // GoBack next.
        panelStack.Peek().Hide();
        panelStack.Peek().OnPanelPopped();
        panelStack.Pop();
    }

    public void PopThenAddPanelAddToHistory(Panel panel)
    {
        PopPanel();
        AddPanelAddToHistory(panel);

        DisplayContentsOfPanelStack();
    }

    public void GoBack()
    {
        // Worked cases: a lone base panel stays and nothing happens. A base panel on top of others
        // is not popped but is shown again. A lone non-base panel is popped, leaving nothing to
        // show.
        if (panelStack.Count == 1 && panelStack.Peek().IsBasePanel)
        {
            return;
        }
        else if(panelStack.Count > 0 && !panelStack.Peek().IsBasePanel)
        {
            PopPanel();
        }

        // Show the next panel in the stack
        if (panelStack.Count > 0)
        {
            print("showing " + panelStack.Peek().name);
            // Show restores the selection this panel had when it was covered, or its
            // FirstSelected.
            panelStack.Peek().Show();
            AudioController.Play(AudioItemIDConstants.ButtonSelected);
        }

        DisplayContentsOfPanelStack();
    }

    public int GetPanelStackCount()
    {
        return panelStack.Count;
    }

    public bool IsPanelStackEmpty()
    {
        if (panelStack.Count == 0)
        {
            return true;
        }
        return false;
    }

    public void EnableInStageBG()
    {
		// Any running fade on the canvas is cancelled first so the new fade doesn't compete with
		// it. Both fades use unscaled time and so run while the game is paused.
		if (LeanTween.isTweening(InStageCanvas.gameObject)) {
			LeanTween.cancel(InStageCanvas.gameObject);
		}
        LeanTween.alphaCanvas(InStageCanvas, 1, 0.5f).setIgnoreTimeScale(true);
    }

    public void DisableInStageBG()
    {
		if (LeanTween.isTweening(InStageCanvas.gameObject)) {
			LeanTween.cancel(InStageCanvas.gameObject);
		}
        LeanTween.alphaCanvas(InStageCanvas, 0, 0.3f).setIgnoreTimeScale(true);
    }

    public void RotateCameraUp()
    {
    }

    public void RotateCameraDown()
    {
    }

    public void MoveCameraToCarChooser()
    {
    }

    public void MoveCameraToCareer()
    {
        // Camera moves happen only in the main-menu scene; the CameraMoverMainMenu is taken from
        // the main camera on first use.
        if (SceneManager.GetActiveScene().buildIndex == Scenes.MAIN_MENU)
        {
            if (cameraMoverMainMenu == null)
            {
                cameraMoverMainMenu = mainCamera.GetComponent<CameraMoverMainMenu>();
            }

            cameraMoverMainMenu.MoveCameraToCareerPosition();
        }
    }

    public void MoveCameraToDefault()
    {
        if (SceneManager.GetActiveScene().buildIndex == Scenes.MAIN_MENU)
        {
            if (cameraMoverMainMenu == null)
            {
                cameraMoverMainMenu = mainCamera.GetComponent<CameraMoverMainMenu>();
            }

            cameraMoverMainMenu.ResetToStartPosition(true, 0.5f);
        }
    }

    public void SetBackButtonActive(bool active)
    {
        BackButtonEnabled = active;
    }

    public bool isControlsSettingsPanelInStack()
    {
        return isPanelInStack("ControlsSettings");
    }

    public bool isTimeChaserPanelInStack()
    {
        return isPanelInStack("Time Attack");
    }

    public bool isCareerSeasonDashboardInStack()
    {
       return isPanelInStack("ClassesDashboard");
    }

    /// <summary>
    /// Matches GameObject names exactly and searches every panel in the stack, not only the top.
    /// </summary>
    private bool isPanelInStack(string panelName)
    {
        if (panelStack != null)
        {
            foreach (Panel panel in panelStack)
            {
                if (panel.name == panelName)
                {
                    return true;
                }
            }
            return false;
        }
        return false;
    }
}
