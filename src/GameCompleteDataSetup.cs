/*
 * Sets up rally data and loads free roam at rally school location 4, with one stage taken from
 * Finland's first stage, the first free-roam location's weather, and the given car and its class.
 * The game is saved before loading, and free roam loads only if the mode reads back as FREEROAM.
 */
using UnityEngine;

public class GameCompleteDataSetup
{
    public static void GoToGameCompleteCutscene(Car carToUse)
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.FREEROAM);
        GameModeManager.FreeroamManager.SetRallySchoolLocation(4);
        GameModeManager.GetRallyDataCurrentGameMode().SetStageCount(1);
        GameModeManager.GetRallyDataCurrentGameMode().SetStage(0, AreaManager.AreaDictionary[AreaManager.Areas.FINLAND].stageList[0]);
        GameModeManager.GetRallyDataCurrentGameMode().SetWeatherForStage(0, FreeroamLocationManager.Locations[0].Weather);

        CarManager.SetChosenClass(carToUse.carClass);
        CarManager.SetChosenCar(carToUse);
        SaveGame.Save();

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
        {
            GameModeManager.FreeroamManager.LoadFreeRoam();
        }
    }
}
