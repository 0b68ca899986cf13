/*
 * Turns three Rewired buttons of player 0 into hold-to-confirm shortcuts for recovering the car,
 * repairing a punctured tire and restarting the stage. Update adds Time.deltaTime, so it expects
 * one call per frame. A fresh press records which shortcut is wanted, and a held button adds frame
 * time to a counter shown as a fraction on the HUD confirmation timer. Once the counter reaches
 * one second, DoAction carries out the recorded shortcut according to the current game mode.
 * Releasing the buttons, or finishing an action, clears the counter and hides the timer.
 */
using System;
using Rewired;
using UnityEngine;

public class ShortcutManager
{
	/// <summary>
	/// The last shortcut recorded by a press. Before any press it holds the enum's first member,
	/// RECOVER_CAR, and DoAction acts on that value.
	/// </summary>
	private ShortcutManager.HELD_BUTTON CurrentlyHeldButton;

	private float TimeButtonHeld;

	private const float TIME_TILL_ACTION = 1f;

	public ShortcutManager()
	{
		TimeButtonHeld = 0f;
	}

	public void Update()
	{
		UpdateJustPressedButtons();

		// DoAction ends with Reset, so a button kept down starts a new count from zero and fires
		// again after another second. At 60 frames per second the HUD fraction rises by about
		// 0.017 each frame.
		if (UpdateHeldButtons())
		{
			TimeButtonHeld += Time.deltaTime;
			SetConfirmationTimerValue();

			if (TimeButtonHeld >= TIME_TILL_ACTION)
			{
				DoAction();
			}
		}
		else
		{
			Reset();
		}
	}

	private void UpdateJustPressedButtons()
	{
		// At most one press is taken per frame, checked in the order recover, repair, restart. A
		// repair press with no punctured tire or no spare is ignored, and the restart check runs
		// instead.
		if (ReInput.players.GetPlayer(0).GetButtonDown("RecoverCar"))
		{
			Debug.Log("RecoverCar");
			CurrentlyHeldButton = ShortcutManager.HELD_BUTTON.RECOVER_CAR;

			SetHeldButton();
			Reset();
		}
		else if (ReInput.players.GetPlayer(0).GetButtonDown("RepairPuncture") && GameEntryPoint.EventManager.playerManager.GetNumPuncturedTires() >= 1 && GameEntryPoint.EventManager.playerManager.GetNumSpareTires() > 0)
		{
			Debug.Log("RepairPuncture");
			CurrentlyHeldButton = ShortcutManager.HELD_BUTTON.REPAIR_PUNCTURE;

			SetHeldButton();
			Reset();
		}
		else if (ReInput.players.GetPlayer(0).GetButtonDown("QuickRestart"))
		{
			Debug.Log("QuickRestart");
			CurrentlyHeldButton = ShortcutManager.HELD_BUTTON.QUICK_RESTART;

			SetHeldButton();
			Reset();
		}
	}

	private bool UpdateHeldButtons()
	{
		// Holding RecoverCar counts by itself. A RepairPuncture hold counts only if it was the
		// recorded press and a punctured tire and a spare still exist, so using up the last spare
		// ends the hold.
		if (ReInput.players.GetPlayer(0).GetButton("RecoverCar") || (ReInput.players.GetPlayer(0).GetButton("RepairPuncture") && CurrentlyHeldButton == ShortcutManager.HELD_BUTTON.REPAIR_PUNCTURE && GameEntryPoint.EventManager.playerManager.GetNumPuncturedTires() >= 1 && GameEntryPoint.EventManager.playerManager.GetNumSpareTires() > 0))
		{
			return true;
		}

		if (ReInput.players.GetPlayer(0).GetButton("QuickRestart"))
		{
			// In time attack, a held QuickRestart calls DoAction on every such frame with no
			// one-second wait, acting on whatever button was last recorded.
			if (GameModeManager.GameMode == GameModeManager.GAME_MODES.TIME_ATTACK)
			{
				DoAction();
			}

			return true;
		}

		return false;
	}

	private void DoAction()
	{
		switch(CurrentlyHeldButton)
		{
			case HELD_BUTTON.RECOVER_CAR:
			{
				// Free roam moves the car through its ResetCar component. Every other listed mode
				// calls HardReset with 5, while the puncture case below passes 15 after repairing
				// the first puncture.
				switch(GameModeManager.GameMode)
				{
					case GameModeManager.GAME_MODES.FREEROAM:
					{
						GameEntryPoint.EventManager.playerManager.PlayerObject.GetComponent<ResetCar>().ResetCarPosition();

						break;
					}
					case GameModeManager.GAME_MODES.CUSTOM:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(5f);
						break;
					}
					case GameModeManager.GAME_MODES.CAREER:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(5f);
						break;
					}
					case GameModeManager.GAME_MODES.TIME_ATTACK:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(5f);
						break;
					}
					case GameModeManager.GAME_MODES.DAILY:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(5f);
						break;
					}
					case GameModeManager.GAME_MODES.WEEKLY:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(5f);
						break;
					}
					default:
					{
						Debug.LogError("unknown game mode");
						break;
					}
				}
				break;
			}
			case HELD_BUTTON.REPAIR_PUNCTURE:
			{
				GameEntryPoint.EventManager.playerManager.RepairFirstPuncture();

				switch(GameModeManager.GameMode)
				{
					case GameModeManager.GAME_MODES.FREEROAM:
					{
						GameEntryPoint.EventManager.playerManager.PlayerObject.GetComponent<ResetCar>().ResetCarPosition();

						break;
					}
					case GameModeManager.GAME_MODES.CUSTOM:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(15f);
						break;
					}
					case GameModeManager.GAME_MODES.CAREER:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(15f);
						break;
					}
					case GameModeManager.GAME_MODES.TIME_ATTACK:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(15f);
						break;
					}
					case GameModeManager.GAME_MODES.DAILY:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(15f);
						break;
					}
					case GameModeManager.GAME_MODES.WEEKLY:
					{
						GameEntryPoint.EventManager.outOfBoundsManager.HardReset(15f);
						break;
					}
					default:
					{
						Debug.LogError("unknown game mode");
						break;
					}
				}
				break;
			}
			case HELD_BUTTON.QUICK_RESTART:
			{
				switch(GameModeManager.GameMode)
				{
					case GameModeManager.GAME_MODES.FREEROAM:
					{
						break;
					}
					case GameModeManager.GAME_MODES.DAILY:
					{
						break;
					}
					case GameModeManager.GAME_MODES.WEEKLY:
					{
						break;
					}
					case GameModeManager.GAME_MODES.CUSTOM:
					{
						RestartStage();
						break;
					}
					case GameModeManager.GAME_MODES.CAREER:
					{
						// Career mode decrements the season's restart count before restarting.
						// Free roam, daily and weekly do nothing here apart from the closing
						// Reset.
						GameModeManager.CareerManager.GetCurrentSeason().DecrementRestarts();

						RestartStage();
						break;
					}
					case GameModeManager.GAME_MODES.TIME_ATTACK:
					{
						RestartStage();
						break;
					}
					default:
					{
						Debug.LogError("unknown game mode");
						break;
					}
				}
				break;
			}
			default:
			{
				// Reached only by a value outside the enum's three members.
				throw new Exception("Unknown CurrentlyHeldButton");
			}
		}

		Reset();
	}

	private void RestartStage()
	{
		GameEntryPoint.EventManager.pauseScreen.Restart();
	}

	private void SetHeldButton()
	{
		GameEntryPoint.EventManager.hudManager.ShowConfirmationTimer();
	}
	 private void SetConfirmationTimerValue()
	{
		GameEntryPoint.EventManager.hudManager.SetConfirmationTimer(TimeButtonHeld / TIME_TILL_ACTION);
	}

	private void Reset()
	{
		TimeButtonHeld = 0f;
		GameEntryPoint.EventManager.hudManager.SetConfirmationTimer(TimeButtonHeld);
		GameEntryPoint.EventManager.hudManager.HideConfirmationTimer();
	}

	private enum HELD_BUTTON
	{
		RECOVER_CAR,
		REPAIR_PUNCTURE,
        QUICK_RESTART
	}
}
