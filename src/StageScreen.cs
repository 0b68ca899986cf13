/*
 * Base for in-stage screens, holding the shared restart and season-retire actions. Retire and
 * ViewReplay do nothing here and are left for subclasses to override.
 */
using UnityEngine;

public class StageScreen : MonoBehaviour {

	public virtual void Restart() {
		switch(GameModeManager.GameMode) {
			case GameModeManager.GAME_MODES.FREEROAM:
				// Free roam only marks the event as restarting and skips the full reset in
				// RestartStage.
				GameEntryPoint.EventManager.SetEventRestarting();
				break;
			case GameModeManager.GAME_MODES.CUSTOM:
				RestartStage();
				break;
			case GameModeManager.GAME_MODES.CAREER:
				// Career spends one of the season's restarts before resetting.
				GameModeManager.CareerManager.GetCurrentSeason().DecrementRestarts();
				RestartStage();
				break;
			case GameModeManager.GAME_MODES.TIME_ATTACK:
				RestartStage();
				break;
			// Daily and weekly only log an error, so nothing is reset.
			case GameModeManager.GAME_MODES.DAILY:
				Debug.LogError("no restarting in daily challenge. the restart button should be hidden in the pause screen");
				break;
			case GameModeManager.GAME_MODES.WEEKLY:
				Debug.LogError("no restarting in weekly challenge. the restart button should be hidden in the pause screen");
				break;
			default:
				Debug.LogError("unknown game mode");
				break;
		}
	}

	/// <summary>
	/// Resets driver data, car reset, vibration, player, timer, out-of-bounds state and replay. It
	/// then flags the restart and re-enables arcader last.
	/// </summary>
	private void RestartStage() {
		GameModeManager.RallyManager.ResetDriverData();
		GameEntryPoint.EventManager.outOfBoundsManager.CancelCarReset();
		VibrationSingleton.instance.ClearVibration();
		GameEntryPoint.EventManager.playerManager.ResetEverythingForRestart();
		GameEntryPoint.EventManager.stageTimerManager.Reset();
		// Calls the out-of-bounds manager's Start directly to set it up again.
		GameEntryPoint.EventManager.outOfBoundsManager.Start();
		ReplayManager.Instance().ResetReplay();

		GameEntryPoint.EventManager.SetRestartStage();

		GameEntryPoint.EventManager.playerManager.arcader.enabled = true;
	}

	public virtual void Retire() {

	}

	public virtual void ViewReplay() {

	}

	public virtual void RetireFromSeason() {
		// Every in-progress season is cleared before the main menu loads.
		GameModeManager.CareerManager.ResetAllInProgressSeasons();

		SceneLoader.LoadLevel(Scenes.MAIN_MENU); //mainmenu
	}
}
