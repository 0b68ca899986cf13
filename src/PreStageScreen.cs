/*
 * Drives the screen shown before a stage begins. It labels the stage, offers repairs when the
 * current rally calls for them, and sets the quit wording and visible buttons for the game mode.
 * StartStage either opens the repairs prompt or calls ActuallyStartStage. That method starts the
 * event, runs the countdown coroutine and clears panels and UI selection. Restart and season
 * retiring come from StageScreen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Rewired;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;


public class PreStageScreen : StageScreen {

	public CountdownTimer countdownTimer;

	public Text StageNameText;
	public Text StageDistanceText;

	public Text QuitButtonText;
	public Text QuitPanelText;

	public Button QuitButton;
	public Button RepairsButton;

	public Panel RepairsPromptPanel;
	public Panel QuitConfirmation;

	bool ShowRepairs = false;

	public Text InfoLabel;

	void Start() {
		if(SceneManager.GetActiveScene().buildIndex == Scenes.MAIN_MENU) {
			return;
		}

		// This scene-4 check matches the one in StageIntroCinematic.FinishCinematic, which opens
		// the IntroductionCutscene panel instead of this screen.
		if(SceneManager.GetActiveScene().buildIndex == 4) {
			if(SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 0 || SaveGame.GetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 0) == 1) {
				GameEntryPoint.PanelManager.DisableInStageBG();
			}
		}

		// ShowRepairs stays false unless the rally data asks for repairs on this stage, and
		// StartStage reads it to decide whether to prompt.
		if(GameModeManager.GetRallyDataCurrentGameMode().DoRepairsOnCurrentStage()) {
			ButtonUtilities.EnableButtonAndUpdateNavigation(RepairsButton);
			ShowRepairs = true;
		}

		RefreshInfoLabel();

		DisableButtonsPerGameMode();

		RefreshQuitPanelText();
	}

	void RefreshQuitPanelText() {
		// The daily mode gets its own confirmation wording; every other mode gets the generic one.
		if(GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY) {
			QuitPanelText.text = I2.Loc.ScriptLocalization.dnf_confirmation.ToLower();
		} else {
			QuitPanelText.text = I2.Loc.ScriptLocalization.are_you_sure_.ToLower();
		}

		// Career, custom and weekly modes label the button as save-and-quit; the rest use plain
		// quit.
		if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER || GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM || GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY) {
			QuitButtonText.text = I2.Loc.ScriptLocalization.save_and_quit_to_menu.ToLower();
		} else {
			QuitButtonText.text = I2.Loc.ScriptLocalization.quit_to_menu.ToLower();
		}
	}

	public void RefreshInfoLabel() {
		if(
			GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER ||
			GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM ||
			GameModeManager.GameMode == GameModeManager.GAME_MODES.TIME_ATTACK ||
			GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY ||
			GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY
		) {
			// With CurrentStageIndex 1 and StageCount 6 this gives "stage 2 | 6 - <area> - <stage
			// name>". A null current stage leaves the label as it was.
			if(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage() != null) {
				InfoLabel.text = I2.Loc.ScriptLocalization.STAGE.ToLower() + " " + (GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex + 1) + " | " + GameModeManager.GetRallyDataCurrentGameMode().StageCount + " - ";
				InfoLabel.text += AreaManager.GetAreaString(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).ToLower() + " - ";
				InfoLabel.text += GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Name.ToLower();
			}
		} else {
			// Modes outside the list above, such as free roam, show no stage info.
			InfoLabel.text = "";
		}
	}

	/// <summary>
	/// Skips the repairs check in StartStage and does not refresh the pause screen's quit text.
	/// </summary>
	public void StartStageIgnoreRepairs() {
		GameEntryPoint.PanelManager.DisableInStageBG();
		ActuallyStartStage();
	}

	public void StartStage() {
		// The prompt appears only when repairs are offered for this stage and none have been made
		// yet. It is added to panel history so the player can go back from it.
		if(!GameEntryPoint.EventManager.playerManager.performanceDamageManager.HaveRepairsBeenMade && ShowRepairs) {
			GameEntryPoint.PanelManager.AddPanelAddToHistory(RepairsPromptPanel);
		} else {
			GameEntryPoint.PanelManager.DisableInStageBG();
			ActuallyStartStage();
			GameEntryPoint.EventManager.pauseScreen.RefreshQuitPanelText();
		}
	}

	void ActuallyStartStage() {
		GameEntryPoint.EventManager.StartEvent(true);
		StartCoroutine(TransitionToRacing());
		GameEntryPoint.PanelManager.PopAllPanels();
		// Clears the UI selection so no menu button keeps focus once driving starts.
		EventSystem.current.SetSelectedGameObject(null);
	}

	void DisableButtonsPerGameMode() {
		switch(GameModeManager.GameMode) {
			case GameModeManager.GAME_MODES.DAILY:
				// Daily mode hides the quit button; the other listed modes keep every button.
				ButtonUtilities.HideButtonAndUpdateNavigation(QuitButton);
				break;
			default:
				throw new System.Exception("todo here");
			case GameModeManager.GAME_MODES.FREEROAM:
			case GameModeManager.GAME_MODES.CUSTOM:
			case GameModeManager.GAME_MODES.TIME_ATTACK:
			case GameModeManager.GAME_MODES.CAREER:
			case GameModeManager.GAME_MODES.WEEKLY:
				break;
		}
	}

	/// <summary>
	/// Finishes when the countdown timer's Overview coroutine finishes.
	/// </summary>
	public IEnumerator TransitionToRacing() {
		yield return StartCoroutine(countdownTimer.Overview());
	}
}
