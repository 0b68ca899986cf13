/*
 * Applies saved player settings to the engine and the game. Display and quality choices are read
 * from PlayerPrefs. Volumes, controls, language and camera values are read as integers through
 * SaveGame.GetInt. The getters turn those integer steps into floats, mostly by dividing by 20 and
 * mapping the result onto a fixed range. The setters push the values into the audio mixer, screen,
 * quality settings, vegetation and terrain, localization, HUD and the player's car. UpdateSettings
 * runs all of them in a fixed order when a scene loads. The car, camera and HUD setters do nothing
 * in the main menu scene and reach game objects through GameEntryPoint.EventManager.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using AwesomeTechnologies.VegetationSystem;
using System;
using I2.Loc;

/// <summary>
/// VSync 0- off, 1-on, (2-every second refresh)
/// </summary>

public class SettingsManager : MonoBehaviour
{
    /// <summary>
    /// Setting @VSync off
    /// </summary>
    private const int OFF = 0;

    /// <summary>
    /// Setting @VSync on
    /// </summary>
    private const int ON = 1;

    private const float MAX_AXIS_SENSITIVITY = 1f;

    /// <summary>
    /// Indexed by the saved framerate-cap setting. SetFramerateCap never applies the last entry:
    /// that index maps to the entry before it, 240.
    /// </summary>
    public static int[] FramerateList = { 30, 50, 60, 72, 90, 120, 144, 240, -1 };

    /// <summary>
    /// Filled lazily by GetMasterAudioMixer and reused by every volume setter.
    /// </summary>
    public static AudioMixer MasterMixer;

    private static float initialBillboardDistance;

    // Use this for initialization

    void Start()
    {
        SaveGame.Save();
        print("SettingsManager Initializing...");
        print("SettingsManager Initializing - Success");
    }

    /// <summary>
    /// Call this method when a game scene is loaded, to ensure that mixer / settings are properly loaded
    /// </summary>
    public static void UpdateSettings()
    {
        SetMasterVolume();
        SetMusicVolume();
        SetCarVolume();
        SetFullscreen();
        SetFramerateCap();
        SetVsync();
        SetGraphicsQuality();
        SetVibrationStrength();
        SetSteeringSensitivity();
        SetThrottleSensitivity();
        SetBrakingSensitivity();
        SetSteerCorrection();
        SetLanguage();
        SetHudOptions();
        // Passing false reapplies the saved effects volume, which undoes any earlier
        // MuteCarVolume(true).
        MuteCarVolume(false);
        // The racing playlist is started only when nothing is playing, so a track already running
        // is not restarted.
        if (!AudioController.IsPlaylistPlaying())
        {
            AudioController.PlayMusicPlaylist(AudioItemIDConstants.Playlist_Racing);
        }
        SetMusicVolume();
    }

    public static void SetGraphicsQuality()
    {
        print("Set Graphics SETTINGS--------------------------");

        // The engine quality level changes only when it differs from the saved one, which avoids
        // reapplying an unchanged level. The true argument also applies the expensive changes.
        if (UnityEngine.QualitySettings.GetQualityLevel() != UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_QUALITY_LEVEL, SettingsDefaultValues.QUALITY_LEVEL))
        {
            UnityEngine.QualitySettings.SetQualityLevel(UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_QUALITY_LEVEL, SettingsDefaultValues.QUALITY_LEVEL), true);
        }
        // VSync is reapplied after the quality level because an engine quality level carries its
        // own vSyncCount, which would otherwise replace the saved choice.
        SetVsync();
        SetVegetationStudioQuality();
        SetCameraQualitySettings();
    }

    public static void SetCameraQualitySettings()
    {
        // The camera manager is reached through the event manager, so this is skipped in the main
        // menu scene.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            GameEntryPoint.EventManager.cameraManager.cameraQualitySettings.LoadSettings();
        }
    }

    public static void SetVegetationStudioQuality()
    {
        // Without the vegetation object this returns before touching wind or terrain, so calling
        // it in scenes that lack the object is harmless.
        if (GameObject.Find("VegetationStudioPro/VegetationSystemPro") == null)
        {
            Debug.LogWarning("Warning: Cannot find VegetationSystemPro object to set quality settings. Can be safely ignored if not in a stage");
            return;
        }

        if (GameObject.Find("WindZone") != null)
        {
            // Wind is zeroed both on the scene's WindZone and, below, through the vegetation wind
            // factor.
            WindZone windZone = GameObject.Find("WindZone").GetComponent<WindZone>();
            windZone.windMain = 0;
            windZone.windPulseMagnitude = 0;
            windZone.windPulseFrequency = 0;
        }

        VegetationSystemPro vegetationSettings = GameObject.Find("VegetationStudioPro/VegetationSystemPro").gameObject.GetComponent<VegetationSystemPro>();
        if (vegetationSettings != null)
        {
            vegetationSettings.LoadPotentialVegetationCells = false;
            vegetationSettings.VegetationRenderSettings.DisableInstncedIndirectOsx = true;
            vegetationSettings.WindSpeedFactor = 0;

            // Accepts only levels 0 to 4; any other value throws below. For example, level 2 gives
            // density 0.4, plant distance 125, extra tree mesh distance 250 and terrain pixel
            // error 4.
            int qualityLevel = UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_QUALITY_LEVEL, SettingsDefaultValues.QUALITY_LEVEL);

            float density = 1f;
            if (qualityLevel == 0) //very low
            {
                density = 0;
                vegetationSettings.VegetationSettings.PlantDistance = 100;
                vegetationSettings.VegetationSettings.AdditionalTreeMeshDistance = 75;
                // Every branch writes to Terrain.activeTerrain, so a vegetation scene must also
                // have an active terrain.
                UnityEngine.Terrain.activeTerrain.heightmapPixelError = 5;
            }
            else if (qualityLevel == 1) //low
            {
                density = 0.25f;
                vegetationSettings.VegetationSettings.PlantDistance = 100;
                vegetationSettings.VegetationSettings.AdditionalTreeMeshDistance = 50;
                UnityEngine.Terrain.activeTerrain.heightmapPixelError = 5;
            }
            else if (qualityLevel == 2) //medium
            {
                density = 0.40f;
                vegetationSettings.VegetationSettings.PlantDistance = 125;
                vegetationSettings.VegetationSettings.AdditionalTreeMeshDistance = 250;
                UnityEngine.Terrain.activeTerrain.heightmapPixelError = 4;
            }
            else if (qualityLevel == 3) //high
            {
                density = 0.75f;
                vegetationSettings.VegetationSettings.PlantDistance = 150;
                vegetationSettings.VegetationSettings.AdditionalTreeMeshDistance = 275;
                UnityEngine.Terrain.activeTerrain.heightmapPixelError = 4;
            }
            else if (qualityLevel == 4) //highest
            {
                density = 1f;
                vegetationSettings.VegetationSettings.PlantDistance = 200;
                vegetationSettings.VegetationSettings.AdditionalTreeMeshDistance = 300;
                UnityEngine.Terrain.activeTerrain.heightmapPixelError = 4;
            }
            else
            {
                throw new Exception("unknown quality level");
            }

            vegetationSettings.VegetationSettings.AdditionalBillboardDistance = 500;
            // Grass and plant density are both set from the same density value.
            vegetationSettings.VegetationSettings.GrassDensity = vegetationSettings.VegetationSettings.PlantDensity = density;

            // The vegetation component is refreshed after all fields are written, so the new
            // values take effect together.
            vegetationSettings.RefreshVegetationSystem();
        }
        else
        {
            Debug.LogWarning("Warning: vegetationSettings is null");
        }
    }

    private static float GetBillboardDistance(int qualityLevel)
    {
        // Maps a quality code to a billboard distance: Low 200, Medium 300, High and Highest 400,
        // Ultra 500. Any other code throws.
        if (qualityLevel == (int)QualityLevelCodes.Low)
        {
            return 200;
        }
        if (qualityLevel == (int)QualityLevelCodes.Medium)
        {
            return 300;
        }
        if (qualityLevel == (int)QualityLevelCodes.High)
        {
            return 400;
        }
        if (qualityLevel == (int)QualityLevelCodes.Highest)
        {
            return 400;
        }
        if (qualityLevel == (int)QualityLevelCodes.Ultra)
        {
            return 500;
        }
        throw new Exception("unknown quality level");
    }

    public static void SetFullscreen()
    {
        // Fullscreen is on only when the stored value equals ON (1).
        bool fullscreen = (UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_FULLSCREEN, SettingsDefaultValues.FULLSCREEN) == ON);

        int width = UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_RESOLUTION_WIDTH, 0);
        int height = UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_RESOLUTION_HEIGHT, 0);
        print("-------RESOLUTION----------");
        print("saved width " + width);
        print("saved height " + height);
        print("currentResolution width " + Display.main.systemWidth);
        print("currentResolution height " + Display.main.systemHeight);
        print("---------------------------");
        // When no resolution was saved, the stored values read 0 because of the defaults. Both 0
        // and -1 fall back to the display's native system size.
        if (width == 0 || height == 0 || width == -1 || height == -1)
        {
            Screen.SetResolution(Display.main.systemWidth, Display.main.systemHeight, fullscreen);
            return;
        }
        Screen.SetResolution(width, height, fullscreen);
    }

    public static void SetVsync()
    {
        // The stored value goes straight into vSyncCount: 0 off, 1 every refresh.
        UnityEngine.QualitySettings.vSyncCount = UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_VSYNC, SettingsDefaultValues.VSYNC);
    }

    public static void SetFramerateCap()
    {
        // With no saved value the default is the last index, which resolves to 240 below. A saved
        // 2 gives 60. The saved index must lie within the list.
        int frameLevel = UnityEngine.PlayerPrefs.GetInt(SaveConstants.SETTINGS_FRAMERATE_CAP, (FramerateList.Length - 1));
        if (frameLevel == (FramerateList.Length - 1))
        {
            UnityEngine.Application.targetFrameRate = FramerateList[(FramerateList.Length - 2)];
        }
        else
        {
            UnityEngine.Application.targetFrameRate = FramerateList[frameLevel];
        }
    }

    public static void SetMasterVolume()
    {
        SetMixerParameterVolume(AudioMixerParameters.MasterMixerParameter, GetMasterVolume());
    }

    public static void SetMusicVolume()
    {
        SetMixerParameterVolume(AudioMixerParameters.MusicMixerParameter, GetMusicVolume());
    }

    public static void SetCarVolume()
    {
        SetMixerParameterVolume(AudioMixerParameters.CarMixerParameter, GetEffectsVolume());
    }

    public static void MuteCarVolume(bool isMute)
    {
        if (isMute)
        {
            // 0 is clamped up to 0.0001 in SetMixerParameterVolume, which gives -80 dB rather than
            // silence through negative infinity.
            SetMixerParameterVolume(AudioMixerParameters.CarMixerParameter, 0);
        }
        else
        {
            SetCarVolume();
        }
    }

    /// <summary>
    /// Set the volume of a mixer parameter
    /// </summary>
    /// <param name="parameter">Parameter.</param>
    /// <param name="linearVolume">value between 0-1</param>
    private static void SetMixerParameterVolume(string parameter, float linearVolume)
    {
        // The lower clamp keeps Log10 away from 0, where it would return negative infinity.
        linearVolume = Mathf.Clamp(linearVolume, 0.0001f, 1);
        // Converts linear gain to decibels as 20·log10(v): 1 gives 0 dB, 0.5 about -6 dB, and
        // 0.0001 gives -80 dB.
        GetMasterAudioMixer().SetFloat(parameter, 20 * Mathf.Log10(linearVolume));
    }

    public static void SetVibrationStrength()
    {
        // The vibration singleton reads its own settings when it initializes.
        VibrationSingleton.instance.Init();
    }

    public static void SetSteeringSensitivity()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            // The time is recomputed for each use. Release time is 46% of the press time, so with
            // sensitivity 20 that is 0.1 and 0.046.
            GameEntryPoint.EventManager.playerManager.carcontroller.steerTime = GetSteeringSensitivityTime();
            GameEntryPoint.EventManager.playerManager.carcontroller.steerReleaseTime = GetSteeringSensitivityTime() * 0.46f;
            GameEntryPoint.EventManager.playerManager.arcader.RefreshTorqueHelperStrength(GetSteeringSensitivityTorque());
        }
    }

    public static void SetThrottleSensitivity()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            // Throttle press and release times share the same value.
            GameEntryPoint.EventManager.playerManager.carcontroller.throttleTime = GameEntryPoint.EventManager.playerManager.carcontroller.throttleReleaseTime = GetThrottleSensitivity();
        }
    }

    public static void SetBrakingSensitivity()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            GameEntryPoint.EventManager.playerManager.carcontroller.brakesTime = GetBrakingSensitivity();
        }
    }

    public static void SetSteerAssist()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            // Steer assistance is on only when the stored value equals ON.
            GameEntryPoint.EventManager.playerManager.carcontroller.steerAssistance = (SaveGame.GetInt(SaveConstants.SETTINGS_STEER_ASSIST, SettingsDefaultValues.STEERASSIST) == ON);
        }
    }

    public static void SetStabilityAssist()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            GameEntryPoint.EventManager.playerManager.arcader.RefreshStabilityHelperStrength();
        }
    }

    public static void SetSteerCorrection()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU)
        {
            GameEntryPoint.EventManager.playerManager.carcontroller.SetSteerCorrectionFactor(GetSteeringCorrection());
        }
    }

    public static void SetLanguage()
    {
        string oldLanguage = LocalizationManager.CurrentLanguage;
        // The saved language index defaults to English's position in the code array. It is clamped
        // to the array bounds, so an out-of-range value selects the first or last language, and a
        // missing English (IndexOf gives -1) becomes 0.
        int languageSelection = Mathf.Clamp(SaveGame.GetInt(SaveConstants.SETTINGS_LANGUAGE, System.Array.IndexOf(LanguageCodes.LanguageCodeArray, LanguageCodes.ENGLISH)), 0, LanguageCodes.LanguageCodeArray.Length - 1);
        LocalizationManager.CurrentLanguageCode = LanguageCodes.LanguageCodeArray[languageSelection];
        SaveGame.Save();

        // Language names are compared before and after the change, so the UI is relabeled only
        // when the language actually changed.
        if (oldLanguage != LocalizationManager.CurrentLanguage)
        {
            GameEntryPoint.PanelManager.GetComponent<UpdateLocalizationUI>().UpdateLocalizationForUI();
        }
    }
    public static void SetHudOptions()
    {
        // Also checks that the event manager exists, because HUD refreshes can run before it is
        // set up.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU && GameEntryPoint.EventManager != null)
            GameEntryPoint.EventManager.hudManager.RefreshHudElements();
    }
    public static void SetStageCameraFOV()
    {
    }

    public static void SetTransmission()
    {
        // Each link of the chain is checked, so the call is skipped when any part of the player
        // car is not yet present.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != Scenes.MAIN_MENU &&
            GameEntryPoint.EventManager != null &&
            GameEntryPoint.EventManager.playerManager != null &&
            GameEntryPoint.EventManager.playerManager.drivetrain != null)
        {
            GameEntryPoint.EventManager.playerManager.drivetrain.SetTransmissionType();
        }
    }

    //SETTINGS------------------------------

    public static AudioMixer GetMasterAudioMixer()
    {
        // The comparison uses UnityEngine.Object's bool conversion, which is false for a null or
        // destroyed object, so a destroyed mixer is fetched again from the music category's mixer
        // group.
        if (MasterMixer == false)
        {
            MasterMixer = AudioController.GetCategory(AudioItemIDConstants.Category_Music).GetAudioMixerGroup().audioMixer;
        }
        return MasterMixer;
    }

    public static float GetMasterVolume()
    {
        // The stored integer is divided by 20, so a stored 10 gives 0.5 linear volume. The other
        // volume getters use the same scale.
        return SaveGame.GetInt(SaveConstants.SETTINGS_MASTER_VOLUME, SettingsDefaultValues.MASTERVOLUME) / 20f;
    }

    public static float GetMusicVolume()
    {
        return SaveGame.GetInt(SaveConstants.SETTINGS_MUSIC_VOLUME, SettingsDefaultValues.MENU_MUSIC_VOLUME) / 20f;
    }

    public static float GetEffectsVolume()
    {
        return SaveGame.GetInt(SaveConstants.SETTINGS_EFFECTS_VOLUME, SettingsDefaultValues.EFFECTS_VOLUME) / 20f;
    }

    public static float GetSteeringSensitivityTime()
    {
        // The division by 20 turns the step into a fraction. DecimalPercentageToRange then inverts
        // it, so a higher setting means a faster steer: 20 gives 0.1, 10 gives 0.13 and 0 gives
        // 0.16.
        float value = SaveGame.GetInt(SaveConstants.SETTINGS_STEERING_SENSITIVITY, SettingsDefaultValues.STEERINGSENSITIVITY) / 20f;
        return DecimalPercentageToRange(0.1f, 0.16f, value);
    }

    public static float GetSteeringSensitivityTorque()
    {
        // Feeds the same fraction to MathUtilities with bounds 0.85 and 1.5 to get the torque
        // helper strength.
        return MathUtilities.returnFloatInRange01(SaveGame.GetInt(SaveConstants.SETTINGS_STEERING_SENSITIVITY, SettingsDefaultValues.STEERINGSENSITIVITY) / 20f, 0.85f, 1.5f);
    }

    public static float GetThrottleSensitivity()
    {
        float value = SaveGame.GetInt(SaveConstants.SETTINGS_THROTTLE_SENSITIVITY, SettingsDefaultValues.THROTTLESENSITIVITY) / 20f;
        // Follows the same inverted mapping: 20 gives 0.085, 0 gives 0.1.
        return DecimalPercentageToRange(0.085f, 0.1f, value);
    }

    public static float GetBrakingSensitivity()
    {
        float value = SaveGame.GetInt(SaveConstants.SETTINGS_BRAKING_SENSITIVITY, SettingsDefaultValues.BRAKESENSITIVITY) / 20f;
        return DecimalPercentageToRange(0.085f, 0.1f, value);
    }

    public static float GetSteeringDeadzone()
    {
        float value = SaveGame.GetInt(SaveConstants.SETTINGS_STEERING_DEADZONE, SettingsDefaultValues.STEERINGDEADZONE) / 20f;
        // .75 minus (1−v)·.75 simplifies to .75·v, so 20 gives a deadzone of 0.75, 10 gives 0.375
        // and 0 gives 0. Throttle and braking use the same formula.
        return .75f - DecimalPercentageToRange(0f, .75f, value);
    }

    public static float GetThrottleDeadzone()
    {
        float value = SaveGame.GetInt(SaveConstants.SETTINGS_THROTTLE_DEADZONE, SettingsDefaultValues.THROTTLEDEADZONE) / 20f;
        return .75f - DecimalPercentageToRange(0f, .75f, value);
    }

    public static float GetBrakingDeadzone()
    {
        float value = SaveGame.GetInt(SaveConstants.SETTINGS_BRAKING_DEADZONE, SettingsDefaultValues.BRAKEDEADZONE) / 20f;
        return .75f - DecimalPercentageToRange(0f, .75f, value);
    }

    /// <summary>
    /// Range: 2.25-3.00 (2.25 being better than 3) 
    /// </summary>
    /// <returns></returns>
    public static float GetSteeringCorrection()
    {
        // This setting is divided by 10, not 20, before being mapped into the 2.25 to 3 range.
        return MathUtilities.returnFloatInRange01
        (SaveGame.GetInt(SaveConstants.SETTINGS_STEER_CORRECTION, SettingsDefaultValues.STEERCORRECTION) / 10f, 2.25f, 3f);
    }

    private static float DecimalPercentageToRange(float min, float max, float percent)
    {
        // Runs the interpolation backwards: percent 0 returns max and 1 returns min. Nothing is
        // clamped, so values outside 0 to 1 extrapolate. With min 0.085, max 0.1 and percent 0.5
        // the result is 0.0925.
        return ((1 - percent) * (max - min) + min);
    }

    public static float GetABS()
    {
        // Subtracting from 10 inverts the setting: a stored 0 gives 1 and a stored 10 gives 0
        // before the range mapping.
        return MathUtilities.returnFloatInRange01((10 - SaveGame.GetInt(SaveConstants.SETTINGS_ABS, SettingsDefaultValues.ABS)) / 10f, 2.00f, 3.00f);
    }

    public static float GetCameraFOV()
    {
        int desiredFov = SaveGame.GetInt(SaveConstants.SETTINGS_CAMERA_FOV, SettingsDefaultValues.CAMERA_FOV);
        // The field of view is 35 plus the stored offset, limited to 35–48. Offsets from 0 to 13
        // take effect, and negative offsets give 35.
        return Mathf.Clamp(35 + desiredFov, 35, 48);
    }

    public static float GetRotationDamping()
    {
        // The stored step is multiplied by 10, so a stored 3 gives 30.
        return SaveGame.GetInt(SaveConstants.SETTINGS_CAMERA_ROTATION_DAMPING, SettingsDefaultValues.CAMERAROTATIONDAMPING) * 10f;
    }

    public static float GetCameraShake()
    {
        // The stored step is divided by 10, so a stored 5 gives 0.5.
        return SaveGame.GetInt(SaveConstants.SETTINGS_CAMERA_SHAKE, SettingsDefaultValues.CAMERASHAKE) / 10f;
    }
}
