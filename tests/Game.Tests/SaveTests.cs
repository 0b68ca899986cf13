/*
 * Saves a volume setting, resets the platform and reads the setting back. It then corrupts the
 * file and checks that defaults return and saving still works. Last, it saves a career season and
 * loads it into a new CareerManager.
 */
using System.IO;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void ValuesAreReadBackByAFreshPlatformACorruptFileIsToleratedAndTheCareerFileLoads()
    {
        SaveGame.SetInt(SaveConstants.SETTINGS_MASTER_VOLUME, 7);
        SaveGame.Save();
        ResetPlatform();
        // Expecting 7 rather than the default 3 shows the value came back from what Save wrote.
        Assert.Equal(7, SaveGame.GetInt(SaveConstants.SETTINGS_MASTER_VOLUME, 3));

        // After invalid JSON, the read falls back to its default of 3. A new value must still save
        // and reload.
        File.WriteAllText(PlatformNone.saveGameFilePath, "{not json");
        ResetPlatform();
        Assert.Equal(3, SaveGame.GetInt(SaveConstants.SETTINGS_MASTER_VOLUME, 3));
        SaveGame.SetInt(SaveConstants.SETTINGS_MASTER_VOLUME, 5);
        SaveGame.Save();
        ResetPlatform();
        Assert.Equal(5, SaveGame.GetInt(SaveConstants.SETTINGS_MASTER_VOLUME, 3));

        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.CAREER);
        GameModeManager.CareerManager.SetSeasonInProgress(GameModeManager.CareerManager.Group2Season[0]);
        RallyData rally = GameModeManager.CareerManager.GetRallyDataCurrentSeason();
        GameModeManager.CareerManager.Save();
        // A fresh CareerManager must recover the saved season, the 1967 one here, and the same
        // first stage.
        GameModeManager.CareerManager = new CareerManager();

        Season season = GameModeManager.CareerManager.GetCurrentSeason();
        Assert.Equal(1967, season.Year);
        Assert.Equal(rally.StageList[0].Name, GameModeManager.CareerManager.GetRallyDataCurrentSeason().StageList[0].Name);
    }
}
