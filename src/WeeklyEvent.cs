/*
 * Configures the base event as a weekly challenge of four stages, then builds or resumes its rally
 * once the base finds the event online. Init sets URL, event type, game mode and stage count
 * before the base Init, because the download and board naming read them. GenerateStage names the
 * save file after the event's leaderboard, loads the rally data, and when no save exists seeds the
 * random generator with the event seed before generating the stages, car and weather. It then
 * fills the stage info and appends debug details.
 */
using UnityEngine;

public class WeeklyEvent : OnlineEvent
{
    public override void Init()
    {
        URL = "http://events.example/online_events/weeklychallenge.json";
        eventType = EventType.WEEKLY;
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.WEEKLY);
        // The base builds one board per stage from this count, named with suffixes 1 to 4.
        NumberOfStages = 4;
        base.Init();
    }

    public override void GenerateStage()
    {
        base.GenerateStage();
        // The save file is tied to the event's leaderboard name, so a new event does not find the
        // previous event's progress.
        SaveManager.SetWeeklyFileName(eventFields.leaderboard);
        if (SaveManager.DoesSaveFileExist(SaveManager.GetWeeklyFilePath()))
        {
            print("Weekly Event is in progress, resuming.");
            GameModeManager.RallyManager.InitRallyData(GameModeManager.GAME_MODES.WEEKLY, eventFields.leaderboard);
        }
        else
        {
            print("Weekly Event is not in progress, creating new one.");
            GameModeManager.RallyManager.InitRallyData(GameModeManager.GAME_MODES.WEEKLY, eventFields.leaderboard);
            // Seeding just before generation makes every random pick in GenerateWeeklyEventStages
            // follow from the event seed, so the same seed over the same data yields the same
            // rally.
            Random.InitState(eventFields.seed);
            StageGenerator.GenerateWeeklyEventStages(eventFields.seed, eventFields.leaderboard, NumberOfStages);
            // These names match the base GetLeaderboardNames output, e.g. leaderboard "wk" gives
            // stage boards wk_1 to wk_4.
            for (int i = 0; i < NumberOfStages; i++)
                GameModeManager.GetSeasonDataCurrentGameMode().Rallies[0].StageList[i].LeaderboardString = eventFields.leaderboard + "_" + (i + 1);
        }

        UpdateInfo();

        //DEBUG INFO
        DebugInfo.text += "\r\n";
        DebugInfo.text = DebugInfo.text ?? "";
        DebugInfo.text += "Area | " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Area.ToString() + "\r\n";
        DebugInfo.text += "Name | " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Name + "\r\n";
        DebugInfo.text += "LeaderboardName | " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].LeaderboardString + "\r\n";
        DebugInfo.text += "Weather | " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Weather.ToString() + "\r\n";
        DebugInfo.text = DebugInfo.text ?? "";
        DebugInfo.text += "CurrentCarClass | " + GameModeManager.GetSeasonDataCurrentGameMode().CarClass.ToString() + "\r\n";
        DebugInfo.text += "SelectedCar | " + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name + "\r\n";

    }

    public override void UpdateInfo()
    {
        base.UpdateInfo();
        // Guards against an empty stage list before reading the first stage for the info line.
        if (GameModeManager.GetRallyDataCurrentGameMode().StageList.Count >= 1)
            StageInfo.text = GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Name + "      •      " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Weather.ToString() + "      •      " + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name;
    }
}
