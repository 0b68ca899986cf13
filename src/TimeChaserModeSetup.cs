/*
 * Drives the time chaser setup screen, where four option buttons pick area, stage, weather and car
 * class. Their indexes are remembered in the static TimeChaserSettings. Every info update saves
 * the choices and points the leaderboard screen at a leaderboard named from the first stage's
 * settings. Init restores the last area, refreshes the buttons and shows the matching leaderboard;
 * cancelling resets the current rally data and clears the game mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimeChaserModeSetup : MonoBehaviour
{
	public CustomButtonEvents_TimeChaser AreaButton;
	public CustomButtonEvents_TimeChaser StagesButton;
	public CustomButtonEvents_TimeChaser WeatherButton;
	public CustomButtonEvents_TimeChaser CarClassButton;

	public void Init()
	{
		print("INIT TimeChaserModeSetup");
		// Time chaser uses a single stage, so later code reads only StageList[0].
		GameModeManager.GetRallyDataCurrentGameMode().SetStageCount(1);
		GameModeManager.GetRallyDataCurrentGameMode().SetArea(TimeChaserSettings.LoadIndex(CustomButtonEvents_TimeChaser.RallySettingsType_v2.Area));
		AreaButton.index = TimeChaserSettings.LoadIndex(CustomButtonEvents_TimeChaser.RallySettingsType_v2.Area);
		RefreshStagesAndWeather();
		UpdateInfo();
		LeaderboardScreenUpdater.Instance(spawnIfNeeded: true).ChangeTextToTimeChaserScreen();
	}

	public void RefreshStagesAndWeather()
	{
		AreaButton.Refresh(false);
		StagesButton.Refresh(false);
		WeatherButton.Refresh(false);
		CarClassButton.Refresh(false);
	}

	public void SaveIndexes()
	{
		TimeChaserSettings.SaveIndexes(AreaButton.index, StagesButton.index, WeatherButton.index, CarClassButton.index);
	}

	public void SaveStageConfiguration()
	{
		print("Saving Stage Configuration for Time Chaser Mode");
		TimeChaserSettings.SaveIndexes(AreaButton.index, StagesButton.index, WeatherButton.index, CarClassButton.index);
		AreaButton.Save();
		StagesButton.Save();
		WeatherButton.Save();
		CarClassButton.Save();

		// Stage 0 is read only after the four button saves, so the leaderboard name reflects any
		// changes those saves make to the rally data.
		Stage stage = GameModeManager.GetRallyDataCurrentGameMode().StageList[0];
		GameModeManager.GetRallyDataCurrentGameMode().StageList[0].LeaderboardString =
			LeaderboardStringBuilder.BuildLeaderboardString
			(
				stage.Area,
				stage.LeaderboardStagePrefixString,
				stage.IsForwardStage,
				stage.Weather,
				GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar,
				GameModeManager.GetSeasonDataCurrentGameMode().CarClass
			);
	}

	public void ResetRallyDataOnCancel()
	{
		print("Resetting RallyData for current game mode when exiting Time Chaser mode Config");
		// The reset comes before the mode is cleared, because the rally data is fetched for the
		// current game mode.
		GameModeManager.GetRallyDataCurrentGameMode().ResetRallyData();
		GameModeManager.SetGameMode(GameModeManager.GAME_MODES.NULL);
	}

	public void UpdateInfo()
	{
		RefreshLeaderboardWithStageConfigValues();
	}

	/// <summary>
	/// Saves the configuration first, so the leaderboard string is rebuilt before it is used to
	/// pick the leaderboard.
	/// </summary>
	public void RefreshLeaderboardWithStageConfigValues()
	{
		SaveStageConfiguration();

		LeaderboardScreenUpdater.Instance(spawnIfNeeded: true).SetCurrentLeaderboardByName(GameModeManager.GetRallyDataCurrentGameMode().StageList[0].LeaderboardString);
	}
}

/// <summary>
/// Keeps the last chosen indexes in static fields, which start at 0 and are not written anywhere
/// else. LoadIndex also returns 0 for any other button type.
/// </summary>
public class TimeChaserSettings
{
	private static int AreaIndex;
	private static int StageIndex;
	private static int WeatherIndex;
	private static int CarIndex;

	public static void SaveIndexes(int areaIndex, int stageIndex, int weatherIndex, int carIndex)
	{
		AreaIndex = areaIndex;
		StageIndex = stageIndex;
		WeatherIndex = weatherIndex;
		CarIndex = carIndex;
	}

	public static int LoadIndex(CustomButtonEvents_TimeChaser.RallySettingsType_v2 buttonType)
	{
		switch (buttonType)
		{
			case CustomButtonEvents_TimeChaser.RallySettingsType_v2.Area:		return AreaIndex;
			case CustomButtonEvents_TimeChaser.RallySettingsType_v2.Stage:		return StageIndex;
			case CustomButtonEvents_TimeChaser.RallySettingsType_v2.Weather:	return WeatherIndex;
			case CustomButtonEvents_TimeChaser.RallySettingsType_v2.Car_Class:	return CarIndex;
		}
		return 0;
	}
}
