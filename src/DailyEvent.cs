/*
 * Sets up a single-stage daily challenge event. Init switches the game mode to DAILY and fixes the
 * stage count before the base event setup runs. GenerateStage then builds the one stage from the
 * event's seed and leaderboard fields, refreshes the on-screen stage summary and appends stage and
 * car details to the debug text. Every stage read goes through the current mode's rally data, so
 * it depends on the mode set in Init.
 */
using System;
using UnityEngine;

public class DailyEvent : OnlineEvent
{
    public override void Init()
    {
        URL = "http://onlineevents.example/online_events/dailychallenge.json";
        eventType = EventType.DAILY;
        // Setting the mode replaces the RallyManager with a fresh DAILY one, so this must come
        // before base.Init and any stage access.
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.DAILY);
        NumberOfStages = 1;

        base.Init();
    }

    public override void GenerateStage()
    {
        base.GenerateStage();

        // Seeding Unity's global random generator makes any later UnityEngine.Random draws repeat
        // for the same seed.
        UnityEngine.Random.InitState(eventFields.seed);

        // The list must hold one entry before index 0 is assigned below.
        GameModeManager.GetRallyDataCurrentGameMode().SetStageCount(1);

        GameModeManager.GetRallyDataCurrentGameMode().StageList[0] = StageGenerator.GenerateDailyEventStage(eventFields.seed, eventFields.leaderboard);

        GameModeManager.GetRallyDataCurrentGameMode().SetArea((int)GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Area);

        UpdateInfo();

        DebugInfo.text += "\r\n";
        DebugInfo.text += "Area | " + (GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Area).ToString() + "\r\n";
        DebugInfo.text += "Name | " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Name + "\r\n";
        DebugInfo.text += "LeaderboardName | " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].LeaderboardString + "\r\n";
        DebugInfo.text += "Weather | " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Weather.ToString() + "\r\n";

        DebugInfo.text += "CurrentCarClass | " + GameModeManager.GetSeasonDataCurrentGameMode().CarClass.ToString() + "\r\n";
        DebugInfo.text += "SelectedCar | " + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name + "\r\n";
        
    }

    public override void UpdateInfo()
    {
        base.UpdateInfo();

        // The count check lets this run before GenerateStage has filled the list, without indexing
        // into an empty list.
        if (GameModeManager.GetRallyDataCurrentGameMode().StageList.Count >= 1)
            StageInfo.text = GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Name + "      •      " + GameModeManager.GetRallyDataCurrentGameMode().StageList[0].Weather.ToString() + "      •      " + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name;
        

    }
}

/// <summary>
/// Data for one daily challenge: seed drives stage generation and leaderboard is passed through to
/// the stage generator.
/// </summary>
[Serializable]
public class DailyEventJSONFields
{
    public int seed;
    public int expiry;
    public string leaderboard;
}
