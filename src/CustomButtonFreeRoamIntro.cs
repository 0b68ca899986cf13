/// <summary>
/// Sets the game to free roam at rally school location 4, with one stage, the first Finland stage,
/// the first free-roam location's weather and car class GROUP_2. The game is saved after the rally
/// data and again after the class.
/// </summary>
public class CustomButtonFreeRoamIntro : CustomButton
{
    protected override void Start()
    {
        base.Start();
    }

    public void BeginIntro()
    {
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.FREEROAM);
        GameModeManager.FreeroamManager.SetRallySchoolLocation(4);
        GameModeManager.GetRallyDataCurrentGameMode().SetStageCount(1);
        GameModeManager.GetRallyDataCurrentGameMode().SetStage(0, AreaManager.AreaDictionary[AreaManager.Areas.FINLAND].stageList[0]);
        GameModeManager.GetRallyDataCurrentGameMode().SetWeatherForStage(0, FreeroamLocationManager.Locations[0].Weather);
        SaveGame.Save();
        CarManager.SetChosenClass(Car.CarClass.GROUP_2);
        SaveGame.Save();
    }
}
