using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the post-rally results sequence for career and custom events, then opens the stage results
/// panel. The waits use WaitForSecondsRealtime, so they run on unscaled time.
/// </summary>
public class RallyCompleteScreen : MonoBehaviour 
{
    #region Variables

    public CanvasGroup Screen1;
    public CanvasGroup Screen2;
    public CanvasGroup Screen3;

    public Text YearText;
    public Text LocationText;
    public Text OverallText;
    public Text StageWinsText;
    public Text RestartsText;

    public CanvasGroup YearTextGroup;
    public CanvasGroup OverallTextGroup;
    public CanvasGroup StageWinsTextGroup;
    public CanvasGroup RestartsTextGroup;
    public CanvasGroup DividingLineGroup;

    private CarChooserManager carChooserManager;


    public Panel StageResultsPanel;

    [HideInInspector]
    public bool IsShowingAnimationForCareer;
    [HideInInspector]
    public bool IsShowingAnimationForCustomEvent;


    #endregion Variables

    #region Functions

    // Initial state is screen 1
    void Start()
    {
        // Text groups start hidden so each one can fade in during the sequence.
        Screen1.alpha = 1.0f;
        Screen2.alpha = Screen3.alpha = 0;
        YearTextGroup.alpha = OverallTextGroup.alpha = StageWinsTextGroup.alpha = RestartsTextGroup.alpha = DividingLineGroup.alpha = 0f;
    }

    public void ShowRallyCompleteScreen()
    {
        StartCoroutine(DoAnimation());
    }

    /// <summary>
    /// Steps run strictly in order: year, standing, line, stats, fade-out, then the mode-specific
    /// wrap-up. In any other game mode only the dividing line and the fade-out play, and no panel
    /// is opened.
    /// </summary>
    IEnumerator DoAnimation()
    {
        //This is to stop the back button working
        GameEntryPoint.PanelManager.SetBackButtonActive(false);

        //Find a reference to the car chooser manager if it has been created before
        if (GameObject.Find("CarChooser") != null)
        {
            // Stays null when no object named CarChooser exists. Both mode branches below call it,
            // so the car chooser must be in the scene for career and custom events.
            carChooserManager = GameObject.Find("CarChooser").GetComponent<CarChooserManager>();
        }
        
        GameEntryPoint.PanelManager.DioramaManager.SetRallyCompleteDiorama();
    
        //Show the year and location of the finished rally
        //Get the year and location from the season data of career mode.
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            //Setting the flag to check if the animation playing is for career mode 
            IsShowingAnimationForCareer = true;

            //Colour the car chooser that in the scene and display the correct visuals
            carChooserManager.DisplayCarInRallyCompleteScreen(GameModeManager.CareerManager.GetCurrentSeason().CarClass, GameModeManager.CareerManager.GetCurrentSeason().SelectedCar.carNameIndex, GameModeManager.CareerManager.GetCurrentSeason().SelectedCar.livery);

            //Display the year and location
            yield return ShowYearForCareer(GameModeManager.CareerManager.GetCurrentSeason().Year, GameModeManager.CareerManager.GetCurrentSeason().Rallies[GameModeManager.CareerManager.GetCurrentSeason().CurrentRallyIndex].CurrentArea.ToString());
            //Wait
            yield return new WaitForSecondsRealtime(1.0f);
        }
        else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            //Setting the flag to check if the animation playing is for custom event mode 
            IsShowingAnimationForCustomEvent = true;

            //Colour the car chooser that in the scene and display the correct visuals
            carChooserManager.DisplayCarInRallyCompleteScreen(GameModeManager.GetSeasonDataCurrentGameMode().CarClass,  GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carNameIndex, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.livery);

            //Display the year and location
            yield return ShowYearForCustomEvent(GameModeManager.GetSeasonDataCurrentGameMode().Rallies[GameModeManager.GetSeasonDataCurrentGameMode().CurrentRallyIndex].CurrentArea.ToString());
            //Wait
            yield return new WaitForSecondsRealtime(1.0f);
        }

        //Show the players overall rank
        // Note the player is the only driver in custom events, so their overall standing is 1
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            //Display the players overall knowing the position of the player
            GameModeManager.CareerManager.GetCurrentSeason().RefreshRallyAndOverallStandings();
            yield return ShowRallyStanding(GameModeManager.CareerManager.GetCurrentSeason().OverallStandingPlayer);
        }
        else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            //Display the overall rank of the player knowing their position
            yield return ShowRallyStanding(DriverManager.GetPlayerRallyOverallRank(GameModeManager.GetSeasonDataCurrentGameMode().DriverList));
        }
        
        //Show the dividing line
        LeanTween.alphaCanvas(DividingLineGroup, 1, 1.0f);
        //Wait
        yield return new WaitForSecondsRealtime(0.5f);

        //Show some simple stats
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            //Get the stage win percentage of the player(for the rally) and restarts percentage they have.
            yield return ShowSimpleStats(GameModeManager.CareerManager.GetCurrentSeason().GetRallyStageWinsPercentage(), GameModeManager.CareerManager.GetCurrentSeason().GetRestartsLeftPercentage());
        }
        else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            //Get the stage win percentage of the player and pass in 0 for restarts percentage
            yield return ShowSimpleStats(GameModeManager.GetSeasonDataCurrentGameMode().GetRallyStageWinsPercentage(), 0);
        }

        //Wait 3 seconds (same as arcade)
        yield return new WaitForSecondsRealtime(3.0f);

        // This fade and the following 0.3 second wait must stay equal, so the panel switch happens
        // after the screen is gone.
        LeanTween.alphaCanvas(Screen1, 0, 0.3f);

        yield return new WaitForSecondsRealtime(0.3f);//Wait till screen fades away

        //Go back, at which point the next rally should be setup
        //Increment rally index
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            // The results panel and UpdateEventResults run before the rally index moves on.
            // IncrementCurrentRallyIndex clamps at the last rally, so after the final rally the
            // index stays put.
            GameEntryPoint.PanelManager.AddPanelAddToHistory(StageResultsPanel);
            GameEntryPoint.StageResults.UpdateEventResults();
            GameModeManager.CareerManager.GetCurrentSeason().IncrementCurrentRallyIndex();
        }
        else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            GameEntryPoint.PanelManager.AddPanelAddToHistory(StageResultsPanel);
            GameEntryPoint.StageResults.UpdateEventResults();
            // Custom event data is discarded here: the save file is deleted, the season data
            // cleared and the game mode set to NULL. Later code must not read any of it.
            SaveManager.DeleteCustomEventFile();
            GameModeManager.RallyManager.ClearSeasonData();
            GameModeManager.SetGameMode(GameModeManager.GAME_MODES.NULL);
        }
    }

    /// <summary>
    /// Waits 0.5 seconds while the 1 second fade is still running, so the next step starts
    /// mid-fade.
    /// </summary>
    IEnumerator ShowRallyStanding(int OverallStanding)
    {
        OverallText.text = ""+OverallStanding;
        LeanTween.alphaCanvas(OverallTextGroup, 1, 1.0f);
        yield return new WaitForSecondsRealtime(0.5f);
    }

    IEnumerator ShowYearForCareer(int Year, string Location)
    {
        YearText.text = ""+Year;
        LocationText.text = "rally " + Location.ToLower();
        LeanTween.alphaCanvas(YearTextGroup, 1, 1.0f);
        yield return new WaitForSecondsRealtime(1.0f);
    }

    IEnumerator ShowYearForCustomEvent(string Location)
    {
        YearText.text = "";
        LocationText.text = "rally " + Location.ToLower();
        LeanTween.alphaCanvas(YearTextGroup, 1, 1.0f);
        // Custom events have no year, so the text is blanked and the wait is half the career one.
        yield return new WaitForSecondsRealtime(0.5f);
    }

    IEnumerator ShowSimpleStats(int StageWins, int Restarts)
    {
        StageWinsText.text = "" + StageWins + " % ";
        RestartsText.text = "" + Restarts + " % ";
        LeanTween.alphaCanvas(StageWinsTextGroup, 1, 0.5f);
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            // Custom events show no restarts: the text set above is overwritten and the group
            // hidden at once.
            RestartsText.text = "";
            RestartsTextGroup.alpha = 0f;
        }
        else
        {
            // Restarts fade in 1 second after the stage wins start fading.
            LeanTween.alphaCanvas(RestartsTextGroup, 1, 0.5f).setDelay(1.0f);
        }
        // Returns after one frame without waiting for the fades; the caller's 3 second wait covers
        // them.
        yield return null;
    }
    #endregion Functions
}
