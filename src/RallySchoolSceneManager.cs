/*
 * Runs the rally school scene as an event. The constructor reads the saved lesson, collects the
 * lessons under the RallySchool object, requires a GameIntroduction object and creates the player.
 * The status then steps through intro cinematic, waiting and underway as the base class calls
 * back. StartEvent uses saved flags to choose between the introduction, the game-complete cutscene
 * and plain free driving, and switches the input maps to match.
 */
using System.Collections.Generic;
using UnityEngine;

public class RallySchoolSceneManager : EventManager
{
	private List<RallySchoolLesson>	Lessons;
	private GameIntroduction gameIntroduction;
	private RallySchoolLesson.LessonType currentLessonType;

	public RallySchoolSceneManager() : base()
	{
		Debug.Log("Initing RallySchoolSceneManager");

		//gets the lesson the player left off at
		currentLessonType = (RallySchoolLesson.LessonType)SaveGame.GetInt(SaveConstants.TUTORIAL_NUMBER, 0);

		FindRallySchoolLessons();

		CheckIfIntroObjectExists();

		if (CheckIfIntroObjectExists())
		{
			Debug.Log("Game Intro exists");
			gameIntroduction = GameObject.Find("GameIntroduction").GetComponent<GameIntroduction>();

			// When the introduction has been seen and no complete cutscene is pending, the intro
			// panel is hidden and the car spawns at the saved lesson's spawn point. Otherwise the
			// car is given a null position.
			if (SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 1 && SaveGame.GetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 0) == 0)
			{
				gameIntroduction.Hide();
				status = EventStatusEnums.EventStatus.INTRO_CINEMATIC;
				playerManager = new PlayerManager(sceneryManager.Weather, true, GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage(), GetRallyLessonSpawnPosition());
			}
			else
			{
				status = EventStatusEnums.EventStatus.INTRO_CINEMATIC;
				playerManager = new PlayerManager(sceneryManager.Weather, true, GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage(), null);
			}
		}
		else
		{
			throw new System.Exception("somethings fucked up in rally school");
		}
	}

	public override void EndIntroCinematic()
	{
		base.EndIntroCinematic();
		// Ending the intro cinematic goes straight into StartEvent without the kinematic delay.
		StartEvent(false);
	}

	private bool CheckIfIntroObjectExists()
	{
		return GameObject.Find("GameIntroduction") != null;
	}

	private void FindRallySchoolLessons()
	{
		Lessons = new List<RallySchoolLesson>(GameObject.Find("RallySchool").GetComponentsInChildren<RallySchoolLesson>());
	}

	/// <summary>
	/// Only records the lesson; RefreshPlayerLessonPositionForNewLesson must be called afterwards
	/// to move the car there.
	/// </summary>
	public void SetCurrentLessonType(RallySchoolLesson.LessonType LessonType)
	{
		currentLessonType = LessonType;
	}

	public void RefreshPlayerLessonPositionForNewLesson()
	{
		playerManager.ResetCarToWaypoint(GetRallyLessonSpawnPosition().position, GetRallyLessonSpawnPosition().rotation);
	}

	/// <summary>
	/// Returns the spawn point of the first lesson whose type matches the current one, or null when
	/// none does.
	/// </summary>
	private Transform GetRallyLessonSpawnPosition()
	{
		foreach (var lesson in Lessons)
		{
			if (lesson.lessonType == currentLessonType)
			{
				Debug.Log("--------------------spawning player at the lesson: " + currentLessonType);
				return lesson.SpawnPosition;
			}
		}
		return null;
	}

	public override void StartEvent(bool doKinematicDelay = false)
	{
		Debug.Log("--------------------------------------------StartEvent------------------------------------------------------------");
		base.StartEvent(doKinematicDelay);

		// The introduction check runs first, so an unplayed introduction wins over a pending
		// complete cutscene. Only free driving switches to the UI map.
		if (SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 0)
		{
			Debug.Log("Show Introduction------------------------------------------------------------");
			if (gameIntroduction != null)
			{
				status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;
				gameIntroduction.StartIntroduction();
				ControlSchemeManager.EnableDefaultMap(true);
			}
		}
		else if (SaveGame.GetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 0) == 1)
		{
			Debug.Log("Show Game Complete------------------------------------------------------------");
			status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;
			gameIntroduction.StartGameCompleteCutscene();
			ControlSchemeManager.EnableDefaultMap(true);
		}
		else
		{
			Debug.Log("Not showing Introduction------------------------------------------------------------");
			status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;
			ControlSchemeManager.EnableUIMap(true);
		}
	}

	/// <summary>
	/// Finishing here only logs a warning, so the scene stays loaded and the status remains
	/// FINISHED.
	/// </summary>
	public override void OnEventOver(bool isTerminalDamages, bool endStageDebug = false)
	{
		Debug.LogWarning("Roam Over, not doing anything though");
	}

	public override void GiveControlToPlayer(bool isGate)
	{
		base.GiveControlToPlayer(isGate);

		// Each call moves the status one step: pre-stage to waiting, waiting to underway, underway
		// to finished. Finished stays put, and any other status is logged as an error.
		switch (status)
		{
			case EventStatusEnums.EventStatus.IN_PRE_STAGE_SCREEN:
				status = EventStatusEnums.EventStatus.WAITING_TO_BEGIN;
				ControlSchemeManager.EnableDefaultMap(true);
				break;

			case EventStatusEnums.EventStatus.WAITING_TO_BEGIN:
				status = EventStatusEnums.EventStatus.UNDERWAY;
				ControlSchemeManager.EnableDefaultMap(true);
				break;

			case EventStatusEnums.EventStatus.UNDERWAY:
				status = EventStatusEnums.EventStatus.FINISHED;
				OnEventOver(false);
				break;

			case EventStatusEnums.EventStatus.FINISHED:
				break;

			default:
				Debug.LogError("unaccounted status");
				break;
		}
	}

	public override void ToggleStagePaused(Panel tempPanel)
	{
		base.ToggleStagePaused(tempPanel);
	}

	public override void OnDestroy()
	{
		GameEntryPoint.DestroyStageManager();
	}
}
