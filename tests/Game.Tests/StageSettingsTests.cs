/*
 * Checks that a built custom-rally stage reads the saved quality level and bloom preference into
 * the camera's quality settings. With level 3 and bloom set to 1, the test expects SMAA
 * antialiasing, occlusion and beautify enabled, and bloom disabled.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using Xunit;

public class StageSettingsTests : GameTest
{
    [Fact]
    public void TheStageCameraTakesTheSavedQualityLevelAndTheChoicesThatOverrideIt()
    {
        PlayerPrefs.SetInt(SaveConstants.SETTINGS_QUALITY_LEVEL, 3);
        PlayerPrefs.SetInt(SaveConstants.SETTINGS_BLOOM, 1);
        StageScene.SetUpCustomRally();
        StageScene.Build();
        // The settings are read only after two frames of the built stage have run.
        EngineHost.RunFrames(2);

        CameraQualitySettings quality = GameEntryPoint.EventManager.cameraManager.cameraQualitySettings;
        Assert.Equal(PostProcessLayer.Antialiasing.SubpixelMorphologicalAntialiasing, quality.MainLayer.antialiasingMode);
        Assert.True(quality.amplifyOcclusion.enabled);
        Assert.True(quality.beautify.enabled);
        // A saved bloom value of 1 still yields a disabled bloom setting on the main volume's
        // profile.
        Assert.False(quality.MainVolume.profile.GetSetting<Bloom>().enabled.value);
    }
}
