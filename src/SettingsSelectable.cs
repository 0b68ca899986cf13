/*
 * A menu row that steps through a list of option strings for one game setting, stores the chosen
 * position and pushes each change to SettingsManager. On Start, InitButtons uses the row's
 * settingsType to pick a storage key, a store (PlayerPrefs or SaveGame) and a default position,
 * and fills stringList. SetIndex then loads the stored position and UpdateOptionTextAndArrows
 * draws it. Each left or right step that the base class accepts runs Save, which writes the
 * position, calls the matching SettingsManager apply method and flushes SaveGame. Calling
 * InitButtons(true) after a language change rebuilds only the shown strings and keeps the key,
 * store and default.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ClockStone;
using I2.Loc;       

/// <summary>
/// The base class CustomSelectable supplies index, stringList, stringListLength, InfoText and the
/// stepping itself. This class adds what each setting's list holds and where its index is kept. It
/// also implements IControllerEventHandler so controller left/right input reaches the same handlers
/// and also saves. The saved value is the list position, not the shown text, so the order of
/// entries in each list is part of the stored format.
/// </summary>
public class SettingsSelectable : CustomSelectable, IControllerEventHandler
{
    /// <summary>
    /// Unity serializes the chosen settingsType as its integer value. Inserting or reordering
    /// members would therefore change which setting the objects already placed in scenes and
    /// prefabs refer to. Adding new members at the end keeps those assignments intact.
    /// </summary>
    public enum SettingsType
    {
        QualityLevel,               
        Gamma,
        FullScreen,
        Vsync,
        Resolution,
        SplashScreen,
        CameraFOV,        
        MenuMusicVolume,
        EffectsVolume,
        EngineVolume,
        Vibration,
        SteeringSensitivity,
        SteerAssist,
        Transmission,
        Difficulty,
        Language,
        SpeedUnits,
        Speedometer,
        Timers,
        SplitTimes,
        ThrottleSensitivity,
        BrakeSensitivity,
        Country,
        ABS,
        StabilityAssist,
        BloodType,
        MasterVolume,
        CameraRotationDamping,
        Horn,
        FramerateCap,
        CameraShake,
        StageProgress,
        CareerAiDifficulty,
        CareerDamageDifficulty,
        CustomRallyAiDifficulty,
        CustomRallyDamageDifficulty,
        SteeringDeadzone,
        BrakingDeadzone,
        ThrottleDeadzone,
        Graphics_AA,
        Graphics_SSAO,
        Graphics_Bloom,
        Graphics_VolumetricLight,
        SteerCorrection,
        Graphics_DistanceBlur,
        Graphics_FilmGrain,
        SpeedSensitivity,
        Graphics_ShadowResolution,
        Graphics_ShadowDistance,
        CameraPreset,
        ActualSpeedometer,
        Freeroam_Progress,
    }   

    /// <summary>
    /// Set per object in the Inspector; selects the branch taken in InitButtons, Save and Submit.
    /// </summary>
    public SettingsType settingsType;
    /// <summary>
    /// When true, Start requires a direct child named "InfoText" with a Text component; if that
    /// child is missing, GetComponent is called on null and throws.
    /// </summary>
    public bool hasInfoText = false;
    /// <summary>
    /// Set only by the Resolution case. When true, Start and UpdateIndexFromSave skip SetIndex, and
    /// a localization refresh leaves stringList uncleared, because that row computes its own index
    /// from a stored width and height.
    /// </summary>
    bool hasCustomSaveConstant = false;
    /// <summary>
    /// Chooses the store. SetIndex reads from PlayerPrefs instead of SaveGame, and
    /// SaveWithPlayerPrefs writes to PlayerPrefs, when this is true; only the display and graphics
    /// cases in InitButtons set it.
    /// </summary>
    bool usePlayerPrefs = false;
    /// <summary>
    /// Storage key for the index; stays null for EngineVolume and Resolution, which set none.
    /// </summary>
    string saveConstant;
    /// <summary>
    /// Position in stringList used when nothing is stored yet and by ResetToDefault; it is a list
    /// position, not the shown value.
    /// </summary>
    int defaultValue;
    /// <summary>
    /// Greater than zero only after the Country case has loaded flags; UpdateSprites uses it as the
    /// switch for showing a flag.
    /// </summary>
    [HideInInspector]
    public int spriteListLength = 0;

    /// <summary>
    /// One flag per country, in the same order as the country names in stringList, so the same
    /// index selects both.
    /// </summary>
    [HideInInspector]
    public List<Sprite> SpriteList;
    /// <summary>
    /// The Image on the child "Sprite" that shows the current flag; assigned only for Country rows.
    /// </summary>
    [HideInInspector]
    protected Image SpriteImage;

    /// <summary>
    /// Order matters: the list and default must exist before SetIndex reads the store, and
    /// stringListLength must be set before the first draw and before Save checks it for the
    /// Resolution row.
    /// </summary>
    protected override void Start()
    {
        if (hasInfoText)
            InfoText = transform.Find("InfoText").GetComponent<Text>();

        base.Start();

        // When Start runs in the editor outside play mode, stop after base setup, so no stored
        // settings are read and no lists are filled.
        if (Application.isEditor && !Application.isPlaying)
            return;        
        
        // InitButtons also writes defaultValue itself; the returned value is the same number.
        defaultValue = InitButtons();

        // EngineVolume and Resolution leave saveConstant null, so this message is expected for
        // them.
        if (saveConstant == null)
            print("null save constant for GameObject: " + gameObject.name + "This might be ok");

        // The Resolution case has already set index while building its list, so reading a single
        // key is skipped here.
        if(!hasCustomSaveConstant)
            SetIndex();

        // Last valid position, e.g. four for a five-entry list. Save compares against it to spot
        // the trailing "auto" of the Resolution row.
        stringListLength = stringList.Count - 1;

        UpdateOptionTextAndArrows();
    }

    /// <summary>
    /// Loads the stored index for rows with a single key, falling back to defaultValue when the key
    /// is absent.
    /// </summary>
    void SetIndex()
    {
        if (usePlayerPrefs)
            index = PlayerPrefs.GetInt(saveConstant, defaultValue);
        else
            index = SaveGame.GetInt(saveConstant, defaultValue);

        // A stored position past the end of the list, e.g. 7 with five entries, falls back to 0
        // instead of the default. With an empty list the stored value is kept.
        if (stringList.Count > 0 && index > stringList.Count - 1)
            index = 0;
    }

    /// <summary>
    /// Reloads the position after the store was changed elsewhere, then redraws. It does not
    /// rebuild the list, so stringListLength is recomputed from the existing entries.
    /// </summary>
    public void UpdateIndexFromSave()
    {        
        if (!hasCustomSaveConstant)
            SetIndex();

        stringListLength = stringList.Count - 1;

        UpdateOptionTextAndArrows();
    }

    /// <summary>
    /// Writes the default straight to storage and applies it through Save. For the Resolution row
    /// no default is set, so defaultValue stays 0 and the first listed resolution is chosen.
    /// </summary>
    public void ResetToDefault()
    {
        index = defaultValue;
        Save();
        UpdateOptionTextAndArrows();
    }

    /// <summary>
    /// Fills stringList for the current settingsType and returns the default position. With
    /// updateLocalizationOnly false it also sets saveConstant, defaultValue and usePlayerPrefs, and
    /// for Country it loads the flags. With true it only rebuilds the text and redraws. Cases that
    /// call Add append to whatever stringList already holds, so a refresh depends on the clear
    /// below.
    /// </summary>
    public int InitButtons(bool updateLocalizationOnly = false)
    {
        // Reset on a full setup only; a localization refresh keeps the row's default. A type that
        // sets no default here, such as Gamma, gets 0.
        if (!updateLocalizationOnly)
            defaultValue = 0;

        // A refresh must start from an empty list or the translated entries would be appended
        // after the old ones. Resolution is excluded because its case returns early on a refresh
        // and keeps its list as built.
        if(updateLocalizationOnly == true && hasCustomSaveConstant == false)
            stringList.Clear();         

        switch (settingsType)
        {
            // Five levels, so position 0 is the lowest and 4 is the highest.
            case SettingsType.QualityLevel:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_QUALITY_LEVEL;                    
                    defaultValue = SettingsDefaultValues.QUALITY_LEVEL;
                }                
                stringList.Add(ScriptLocalization.LOWEST);
                stringList.Add(ScriptLocalization.LOW);
                stringList.Add(ScriptLocalization.MEDIUM);
                stringList.Add(ScriptLocalization.HIGH);
                stringList.Add(ScriptLocalization.HIGHEST);
                break;            
            case SettingsType.Gamma:
                if (!updateLocalizationOnly)
                {                    
                    saveConstant = SaveConstants.SETTINGS_GAMMA;                    
                }                
                // Several cases assign a ready-made list from SelectableStringLists instead of
                // adding entries one by one.
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercent;
                break;
            case SettingsType.FullScreen:                
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_FULLSCREEN;
                    defaultValue = SettingsDefaultValues.FULLSCREEN;
                }                
                stringList = SelectableStringLists.ToggleList;
                break;
            case SettingsType.Vsync:                
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_VSYNC;
                    defaultValue = SettingsDefaultValues.VSYNC;
                }                
                stringList = SelectableStringLists.ToggleList;
                break;           
            // In every graphics row, position 0 is "auto". The technique names stay untranslated;
            // only "none" comes from the localization table.
            case SettingsType.Graphics_AA:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_AA;
                    defaultValue = SettingsDefaultValues.AA;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.none);
                stringList.Add("fxaa");
                stringList.Add("smaa");                
                stringList.Add("taa");
                break;
            case SettingsType.Graphics_SSAO:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_SSAO;
                    defaultValue = SettingsDefaultValues.SSAO;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.none);
                stringList.Add(ScriptLocalization.LOW);
                stringList.Add(ScriptLocalization.MEDIUM);
                stringList.Add(ScriptLocalization.HIGH);
                stringList.Add(ScriptLocalization.HIGHEST);
                break;
            case SettingsType.Graphics_Bloom:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_BLOOM;
                    defaultValue = SettingsDefaultValues.BLOOM;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.OFF);                
                stringList.Add(ScriptLocalization.ON);
                break;
            case SettingsType.Graphics_DistanceBlur:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_DISTANCE_BLUR;
                    defaultValue = SettingsDefaultValues.DISTANCEBLUR;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.OFF);
                stringList.Add(ScriptLocalization.ON);
                break;
            case SettingsType.Graphics_FilmGrain:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_FILM_GRAIN;
                    defaultValue = SettingsDefaultValues.FILMGRAIN;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.OFF);
                stringList.Add(ScriptLocalization.ON);
                break;
            case SettingsType.Graphics_VolumetricLight:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_VOLUMETRIC_LIGHT;
                    defaultValue = SettingsDefaultValues.VOLUMETRIC_LIGHT;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.none);
                stringList.Add(ScriptLocalization.LOW);
                stringList.Add(ScriptLocalization.MEDIUM);
                stringList.Add(ScriptLocalization.HIGH);
                stringList.Add(ScriptLocalization.HIGHEST);
                break;
            case SettingsType.Graphics_ShadowResolution:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_SHADOW_RESOLUTION;
                    defaultValue = SettingsDefaultValues.SHADOW_RESOLUTION;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.LOW);
                stringList.Add(ScriptLocalization.MEDIUM);
                stringList.Add(ScriptLocalization.HIGH);
                stringList.Add(ScriptLocalization.HIGHEST);
                break;
            // Seven entries. Here "none" and "lowest" sit before the usual low-to-highest run, so
            // positions do not line up with the Shadow Resolution row.
            case SettingsType.Graphics_ShadowDistance:
                if (!updateLocalizationOnly)
                {
                    usePlayerPrefs = true;
                    saveConstant = SaveConstants.SETTINGS_SHADOW_DISTANCE;
                    defaultValue = SettingsDefaultValues.SHADOW_DISTANCE;
                }
                stringList.Add("auto");
                stringList.Add(ScriptLocalization.none);
                stringList.Add(ScriptLocalization.LOWEST);
                stringList.Add(ScriptLocalization.LOW);
                stringList.Add(ScriptLocalization.MEDIUM);
                stringList.Add(ScriptLocalization.HIGH);
                stringList.Add(ScriptLocalization.HIGHEST);
                break;

            // Resolution is stored as two PlayerPrefs keys, width and height, instead of a
            // position, because the list depends on the display the game runs on.
            case SettingsType.Resolution:
                // On a refresh the list holds numbers and "auto", which do not change with the
                // language, so it is kept.
                if (updateLocalizationOnly)
                    break;                

                usePlayerPrefs = true;
                hasCustomSaveConstant = true;
                // PlayerPrefs.GetInt without a default returns 0 for a missing key, which matches
                // no resolution and so leads to "auto".
                int savedWidth, savedHeight;
                if (usePlayerPrefs)
                {
                    savedWidth = PlayerPrefs.GetInt(SaveConstants.SETTINGS_RESOLUTION_WIDTH);
                    savedHeight = PlayerPrefs.GetInt(SaveConstants.SETTINGS_RESOLUTION_HEIGHT);
                }
                else
                {
                    savedWidth = SaveGame.GetInt(SaveConstants.SETTINGS_RESOLUTION_WIDTH, 0);
                    savedHeight = SaveGame.GetInt(SaveConstants.SETTINGS_RESOLUTION_HEIGHT, 0);
                }

                // -1 marks "no stored size found yet" and is replaced below.
                index = -1;

                // Screen.resolutions can list the same size more than once with different refresh
                // rates, and the Contains check keeps one entry per size. currentIndex counts only
                // added entries, so it equals the new entry's position. Example: 1280x720@60,
                // 1280x720@144 and 1920x1080@60 with 1920x1080 saved give ["1280 x 720", "1920 x
                // 1080", "auto"] and index 1.
                Resolution[] resolutions = Screen.resolutions;
                int currentIndex = 0;
                foreach (var resolution in resolutions)
                {
                    if (!stringList.Contains(resolution.width.ToString() + " x " + resolution.height.ToString()))
                    {                        
                        stringList.Add(resolution.width.ToString() + " x " + resolution.height.ToString());
                        if(resolution.width == savedWidth && resolution.height == savedHeight)
                            index = currentIndex;                        
                        currentIndex++;
                    }
                }
                // "auto" is always the last entry; Save relies on this and writes 0 for width and
                // height when it is chosen.
                stringList.Add("auto");

                if (index != -1)
                    break;

                // No match, including the 0×0 that "auto" saves, so the "auto" entry is selected;
                // in the example above that is index 2.
                index = stringList.Count - 1;

                break;
            case SettingsType.SplashScreen:                  
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_SPLASH_SCREEN;
                    defaultValue = SettingsDefaultValues.SPLASHSCREEN;
                }
                stringList = SelectableStringLists.ToggleList;
                break;
            // Fourteen entries, "35" to "48". The stored value is the position, so index 0 means
            // 35 and index 13 means 48.
            case SettingsType.CameraFOV:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_CAMERA_FOV;
                    defaultValue = SettingsDefaultValues.CAMERA_FOV;
                }
                for (int i = 35; i <= 48; i++)                
                    stringList.Add(i.ToString());                               
                break;
            // Shows "1" to "5", so the stored index is one less than the shown number.
            case SettingsType.CameraPreset:                
                if (!updateLocalizationOnly)
                {                    
                    saveConstant = SaveConstants.SETTINGS_CAMERA_PRESET;
                    defaultValue = SettingsDefaultValues.CAMERA_PRESET;
                }
                for (int i = 1; i <= 5; i++)
                    stringList.Add(i.ToString());
                break;
            // The three volume rows and the sensitivity and deadzone rows use the same "Double"
            // percentage list.
            case SettingsType.MasterVolume:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_MASTER_VOLUME;
                    defaultValue = SettingsDefaultValues.MASTERVOLUME;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;
            case SettingsType.MenuMusicVolume:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_MUSIC_VOLUME;
                    defaultValue = SettingsDefaultValues.MENU_MUSIC_VOLUME;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;
            case SettingsType.EffectsVolume:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_EFFECTS_VOLUME;
                    defaultValue = SettingsDefaultValues.EFFECTS_VOLUME;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;            
            case SettingsType.Vibration:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_VIBRATION;
                    defaultValue = SettingsDefaultValues.VIBRATION;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercent;
                break;
            case SettingsType.SteeringSensitivity:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_STEERING_SENSITIVITY;
                    defaultValue = SettingsDefaultValues.STEERINGSENSITIVITY;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;
            case SettingsType.SteeringDeadzone:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_STEERING_DEADZONE;
                    defaultValue = SettingsDefaultValues.STEERINGDEADZONE;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;
            case SettingsType.ThrottleSensitivity:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_THROTTLE_SENSITIVITY;
                    defaultValue = SettingsDefaultValues.THROTTLESENSITIVITY;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;
            case SettingsType.ThrottleDeadzone:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_THROTTLE_DEADZONE;
                    defaultValue = SettingsDefaultValues.THROTTLEDEADZONE;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;
            case SettingsType.BrakeSensitivity:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_BRAKING_SENSITIVITY;
                    defaultValue = SettingsDefaultValues.BRAKESENSITIVITY;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;            
            case SettingsType.BrakingDeadzone:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_BRAKING_DEADZONE;
                    defaultValue = SettingsDefaultValues.BRAKEDEADZONE;

                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentDouble;
                break;
            case SettingsType.SteerAssist:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_STEER_ASSIST;
                    defaultValue = SettingsDefaultValues.STEERASSIST;
                }
                stringList = SelectableStringLists.ToggleList;
                break;            
            case SettingsType.StabilityAssist:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_STABILITY_ASSIST;                    
                    defaultValue = SettingsDefaultValues.STABILITYASSIST;
                }                
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercent;
                break;
            case SettingsType.SteerCorrection:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_STEER_CORRECTION;
                    defaultValue = SettingsDefaultValues.STEERCORRECTION;
                }
                // Camera Rotation Damping and Speed Sensitivity also use the list that starts at
                // ten percent, so index 0 there is not zero percent.
                stringList = SelectableStringLists.PercentageList_StartAtTenPercent;
                break;
            case SettingsType.SpeedSensitivity:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_SPEED_SENSITIVITY;
                    defaultValue = SettingsDefaultValues.SPEED_SENSITIVITY;
                }
                stringList = SelectableStringLists.PercentageList_StartAtTenPercent;
                break;
            // Index 0 means automatic and 1 means manual.
            case SettingsType.Transmission:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_TRANSMISSION;
                    defaultValue = SettingsDefaultValues.TRANSMISSION;
                }
                stringList.Add(ScriptLocalization.AUTOMATIC);
                stringList.Add(ScriptLocalization.manual);                
                break;
            case SettingsType.ABS:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_ABS;
                    defaultValue = SettingsDefaultValues.ABS;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercent;
                break;
            case SettingsType.Difficulty:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_DIFFICULTY;
                    defaultValue = SettingsDefaultValues.DIFFICULTY;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercent;
                break;
            // The position in LanguageCodes.LanguageStringDisplay is what gets stored, so that
            // array's order must stay stable.
            case SettingsType.Language:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_LANGUAGE;
                    defaultValue = SettingsDefaultValues.LANGUAGE;
                }
                for (int i = 0; i < LanguageCodes.LanguageStringDisplay.Length; i++)                
                    stringList.Add(LanguageCodes.LanguageStringDisplay[i]);                
                break;
            // Index 0 means MPH and 1 means KM/H; both labels stay untranslated.
            case SettingsType.SpeedUnits:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_SPEED_UNITS;
                    defaultValue = SettingsDefaultValues.SPEEDUNITS;
                }
                stringList.Add("MPH");
                stringList.Add("KM/H");
                break;
            case SettingsType.Speedometer:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_SPEEDOMETER;
                    defaultValue = SettingsDefaultValues.SPEEDOMETER;
                }
                stringList = SelectableStringLists.ToggleList;
                break;
            case SettingsType.ActualSpeedometer:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_ACTUAL_SPEEDOMETER;
                    defaultValue = SettingsDefaultValues.ACTUAL_SPEEDOMETER;
                }
                stringList = SelectableStringLists.ToggleList;
                break;
            case SettingsType.Freeroam_Progress:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_FREEROAM_PROGRESS;
                    defaultValue = SettingsDefaultValues.FREEROAM_PROGRESS;
                }
                stringList = SelectableStringLists.ToggleList;
                break;
            case SettingsType.Timers:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_TIMERS;
                    defaultValue = SettingsDefaultValues.SETTINGS_TIMERS;
                }
                stringList = SelectableStringLists.ToggleList;
                break;
            case SettingsType.StageProgress:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_STAGE_PROGRESS;
                    defaultValue = SettingsDefaultValues.STAGE_PROGRESS;
                }
                stringList = SelectableStringLists.ToggleList;
                break;
            case SettingsType.SplitTimes:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_SPLIT_TIMES;
                    defaultValue = SettingsDefaultValues.SPLITTIMES;
                }
                stringList = SelectableStringLists.ToggleList;
                break;
            case SettingsType.Country:
                // Runs on both paths so that a refresh picks up country names in the new language.
                CountryCodes.RefreshStrings();                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_COUNTRY;
                    defaultValue = SettingsDefaultValues.COUNTRY;
                    // Flags are loaded once, on the full setup only; a refresh keeps them. The
                    // object needs a direct child "Sprite" with an Image.
                    SpriteImage = transform.Find("Sprite").GetComponent<Image>();                                       
                    SpriteList = new List<Sprite>();                    
                    // The flag path uses the lower-cased code value. Resources.Load returns null
                    // for a missing file, so the entry stays in place and positions stay aligned
                    // with the names.
                    for (int i = 0; i < CountryCodes.Codes.Count; i++)
                        SpriteList.Add(Resources.Load<Sprite>("Sprites/CountryFlags/" + CountryCodes.Codes[i].Value.ToLower()));
                    spriteListLength = SpriteList.Count;
                }    
                // Names are taken from the same Codes order as the flags, so SpriteList[index]
                // belongs to stringList[index].
                for (int i = 0; i < CountryCodes.Codes.Count; i++)
                    stringList.Add(CountryCodes.Codes[i].Key);
                break;
            // Nine fixed entries; none is translated.
            case SettingsType.BloodType:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_BLOOD_TYPE;
                    defaultValue = SettingsDefaultValues.BLOODTYPE;
                }
                stringList.Add("O +");
                stringList.Add("O -");
                stringList.Add("A +");
                stringList.Add("A -");
                stringList.Add("B +");
                stringList.Add("B -");
                stringList.Add("AB +");
                stringList.Add("AB -");
                stringList.Add("SAKE");
                break;
            case SettingsType.CameraRotationDamping:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_CAMERA_ROTATION_DAMPING;                    
                    defaultValue = SettingsDefaultValues.CAMERAROTATIONDAMPING;
                }                
                stringList = SelectableStringLists.PercentageList_StartAtTenPercent;
                break;
            case SettingsType.CameraShake:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_CAMERA_SHAKE;
                    defaultValue = SettingsDefaultValues.CAMERASHAKE;
                }
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercent;
                break;
            case SettingsType.Horn:                
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_HORN;                    
                    defaultValue = SettingsDefaultValues.HORN;
                }                
                // Builds "HORN 1" to "HORN 8"; Submit maps index 0 to 7 onto the eight horn sounds
                // in the same order.
                for (int i = 1; i <= 8; i++)
                    stringList.Add(ScriptLocalization.HORN + " " + i);
                break;
            case SettingsType.FramerateCap:
                // Built before the refresh check, so a refresh rebuilds this list too. An entry of
                // -1 is shown as "∞". For example, a FramerateList of {30, 60, -1} gives "30",
                // "60", "∞".
                foreach(int framerate in SettingsManager.FramerateList)
                {
                    if (framerate != -1)
                        stringList.Add(framerate.ToString());
                    else
                        stringList.Add("∞");
                }
                if (updateLocalizationOnly)
                    break;

                usePlayerPrefs = true;
                saveConstant = SaveConstants.SETTINGS_FRAMERATE_CAP;
                // The default is the last entry; with the example list above that is index 2, the
                // "∞" entry.
                defaultValue = stringList.Count - 1;
                break;
            case SettingsType.CareerAiDifficulty:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_CAREER_AI_DIFFICULTY;
                    defaultValue = SettingsDefaultValues.CAREER_AI_DIFFICULTY;
                }
                stringList = SelectableStringLists.AiDifficultyList;
                // These four cases require the component to be a DamageAndAiSettingsSelectable. On
                // any other type, the cast throws InvalidCastException. InitText and RefreshText
                // run on both the full setup and the refresh.
                DamageAndAiSettingsSelectable thisCast = (DamageAndAiSettingsSelectable)this;
                thisCast.InitText();
                thisCast.RefreshText();
                break;
            case SettingsType.CareerDamageDifficulty:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_CAREER_DAMAGE_LEVEL;
                    defaultValue = SettingsDefaultValues.SETTINGS_CAREER_DAMAGE_LEVEL;
                }
                stringList = SelectableStringLists.DamageLevelList;
                DamageAndAiSettingsSelectable thisCast2 = (DamageAndAiSettingsSelectable)this;
                thisCast2.InitText();
                thisCast2.RefreshText();
                break;
            case SettingsType.CustomRallyAiDifficulty:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY;
                    defaultValue = SettingsDefaultValues.SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY;
                }
                stringList = SelectableStringLists.AiDifficultyList;
                DamageAndAiSettingsSelectable thisCast3 = (DamageAndAiSettingsSelectable)this;
                thisCast3.InitText();
                thisCast3.RefreshText();
                break;
            case SettingsType.CustomRallyDamageDifficulty:
                if (!updateLocalizationOnly)
                {
                    saveConstant = SaveConstants.SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL;
                    defaultValue = SettingsDefaultValues.SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL;
                }
                stringList = SelectableStringLists.DamageLevelList;
                DamageAndAiSettingsSelectable thisCast4 = (DamageAndAiSettingsSelectable)this;
                thisCast4.InitText();
                thisCast4.RefreshText();
                break;
            // No list, key or default is set; the row keeps whatever stringList already holds.
            case SettingsType.EngineVolume:
                break;
            default:
                Debug.LogError("Unknown SettingsType");                
                break;
        }

        // The full setup leaves drawing to Start and UpdateIndexFromSave, which draw after the
        // index is known; only a refresh redraws here.
        if (updateLocalizationOnly == true)
            UpdateOptionTextAndArrows();

        return defaultValue;
    }

    /// <summary>
    /// Transform.Find matches direct children by name, or deeper objects when given a path with
    /// '/'.
    /// </summary>
    public bool CheckGameObjectExists(string GOName)
    {
        Transform GO = transform.Find(GOName);
        if (GO == null)
            return false;
        else
            return true;

    }

    /// <summary>
    /// Saves only when the base step reports success, so a refused move writes nothing.
    /// </summary>
    protected override bool DoLeftSelectedEvent()
    {
        if (base.DoLeftSelectedEvent())
        {
            Save();
            return true;
        }
        else return false;
    }

    protected override bool DoRightSelectedEvent()
    {
        if (base.DoRightSelectedEvent())
        {
            Save();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Draws the base text and arrows first, then the flag for Country rows.
    /// </summary>
    public override void UpdateOptionTextAndArrows()
    {
        base.UpdateOptionTextAndArrows();        
        UpdateSprites();
    }

    void UpdateSprites()
    {        
        // Only Country rows have a non-zero count, and the position must lie within SpriteList,
        // which holds one flag per listed country.
        if (spriteListLength > 0)
            SpriteImage.sprite = SpriteList[index];        
    }

    /// <summary>
    /// Writes index under the row's key and applies the new value. Rows with usePlayerPrefs go
    /// through SaveWithPlayerPrefs. The others call SaveGame.SetInt directly. Rows with no
    /// SettingsManager call here only store the value.
    /// </summary>
    void Save()
    {
        switch (settingsType)
        {
            // PlayerPrefs-backed rows use SaveWithPlayerPrefs, so the store follows usePlayerPrefs
            // instead of being fixed per case.
            case SettingsType.QualityLevel:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetGraphicsQuality();
                break;
            case SettingsType.FullScreen:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetFullscreen();
                break;
            case SettingsType.Graphics_AA:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            case SettingsType.Graphics_SSAO:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            case SettingsType.Graphics_Bloom:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            case SettingsType.Graphics_DistanceBlur:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            case SettingsType.Graphics_FilmGrain:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            case SettingsType.Graphics_VolumetricLight:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            case SettingsType.Graphics_ShadowResolution:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            case SettingsType.Graphics_ShadowDistance:
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetCameraQualitySettings();
                break;
            // Writes width and height instead of the position.
            case SettingsType.Resolution:                
                // The last position is "auto" and is saved as 0×0, which InitButtons later matches
                // to nothing and maps back to "auto".
                if (index == stringListLength)
                {                    
                    SaveWithPlayerPrefs(SaveConstants.SETTINGS_RESOLUTION_WIDTH, 0);                    
                    SaveWithPlayerPrefs(SaveConstants.SETTINGS_RESOLUTION_HEIGHT, 0);
                }
                else
                {
                    // For "1920 x 1080", splitting on 'x' gives "1920 " and " 1080"; after Trim
                    // and int.Parse, width is 1920 and height is 1080.
                    string tempString = stringList[index].Split('x')[1].Trim();
                    int width = int.Parse(stringList[index].Split('x')[0].Trim());
                    int height = int.Parse(tempString);
                    SaveWithPlayerPrefs(SaveConstants.SETTINGS_RESOLUTION_WIDTH, width);
                    SaveWithPlayerPrefs(SaveConstants.SETTINGS_RESOLUTION_HEIGHT, height);
                }
                // Runs after both keys are written, so the apply step sees a matching width and
                // height.
                SettingsManager.SetFullscreen();
                break;
            // The volume rows and the driving and HUD rows below store through SaveGame only,
            // never PlayerPrefs.
            case SettingsType.MasterVolume:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetMasterVolume();
                break;
            case SettingsType.MenuMusicVolume:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetMusicVolume();
                break;
            case SettingsType.EffectsVolume:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetCarVolume();
                break;
            case SettingsType.Vsync:                
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetVsync();
                break;
            case SettingsType.FramerateCap:                
                SaveWithPlayerPrefs(saveConstant, index);
                SettingsManager.SetFramerateCap();
                break;
            // Camera FOV, Rotation Damping, Camera Shake and Speed Sensitivity only store the
            // value here, with no immediate apply call.
            case SettingsType.CameraFOV:                
                SaveGame.SetInt(saveConstant, index);
                break;            
            case SettingsType.CameraRotationDamping:
                SaveGame.SetInt(saveConstant, index);
                break;
            case SettingsType.CameraShake:
                SaveGame.SetInt(saveConstant, index);
                break;
            case SettingsType.Vibration:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetVibrationStrength();
                break;
            case SettingsType.Transmission:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetTransmission();
                break;
            case SettingsType.SteeringSensitivity:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetSteeringSensitivity();
                break;
            case SettingsType.ThrottleSensitivity:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetThrottleSensitivity();
                break;
            case SettingsType.BrakeSensitivity:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetBrakingSensitivity();
                break;
            case SettingsType.SteerAssist:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetSteerAssist();
                break;            
            case SettingsType.StabilityAssist:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetStabilityAssist();
                break;
            case SettingsType.SteerCorrection:
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetSteerCorrection();
                break;
            case SettingsType.SpeedSensitivity:
                SaveGame.SetInt(saveConstant, index);
                break;
            case SettingsType.SpeedUnits:
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetHudOptions();
                break;
            case SettingsType.Speedometer:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetHudOptions();
                break;
            case SettingsType.ActualSpeedometer:
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetHudOptions();
                break;
            case SettingsType.Timers:
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetHudOptions();
                break;
            case SettingsType.StageProgress:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetHudOptions();
                break;
            case SettingsType.SplitTimes:                
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetHudOptions();
                break;
            case SettingsType.Language:
                SaveGame.SetInt(saveConstant, index);
                SettingsManager.SetLanguage();
                break;
            // Covers the types with no case of their own, such as Gamma, Difficulty, ABS, Country,
            // Horn, Blood Type and the difficulty rows; they are written through SaveGame.
            default:
                SaveGame.SetInt(saveConstant, index);
                break;
        }
        // Runs after every case, including the PlayerPrefs rows, so any SaveGame values set above
        // are flushed.
        SaveGame.Save();        
    }

    /// <summary>
    /// Writes one value to the store chosen by usePlayerPrefs.
    /// </summary>
    void SaveWithPlayerPrefs(string thisSaveConstant, int value)
    {
        if (usePlayerPrefs)
        {            
            PlayerPrefs.SetInt(thisSaveConstant, value);
            // PlayerPrefs.Save writes to disk right away instead of waiting for the application to
            // quit.
            PlayerPrefs.Save();
        }
        else
        {            
            // This write is flushed by the SaveGame.Save call at the end of Save.
            SaveGame.SetInt(thisSaveConstant, value);
        }
    }

    /// <summary>
    /// Plays a one-shot preview of the chosen horn; other setting types only log a warning.
    /// </summary>
    public virtual void Submit()
    {
        switch (settingsType)
        {
            case SettingsType.Horn:
                // Reads the stored value instead of index. Save runs on every accepted step, so
                // the two match; without a stored value the first horn plays.
                int currentIndex = SaveGame.GetInt(SaveConstants.SETTINGS_HORN, 0);

                switch (currentIndex)
                {
                    case 0:              
                        // Each horn is switched to play once before playing, so a preview does not
                        // keep repeating.
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn1).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn1);
                        break;
                    case 1:                        
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn2).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn2);
                        break;
                    case 2:                        
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn3).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn3);
                        break;
                    case 3:                        
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn4).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn4);
                        break;
                    case 4:                        
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn5).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn5);
                        break;
                    case 5:                        
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn6).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn6);
                        break;
                    case 6:                        
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn7).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn7);
                        break;
                    case 7:                        
                        AudioController.GetAudioItem(AudioItemIDConstants.SFX_Horn8).Loop = AudioItem.LoopMode.DoNotLoop;
                        AudioController.Play(AudioItemIDConstants.SFX_Horn8);
                        break;
                    // The stored value lies outside the eight horn entries.
                    default:
                        Debug.LogError("unknown horn index");
                        break;
                }

                break;
            default:
                Debug.LogWarning("unknown settings type for Submit()");
                break;
        }
    }

    #region Interface

    /// <summary>
    /// Controller input goes through the same Do methods as the on-screen arrows, so it also saves;
    /// the returned flag is not needed here.
    /// </summary>
    void IControllerEventHandler.LeftSelectedEvent()
    {
        DoLeftSelectedEvent();
    }

    void IControllerEventHandler.RightSelectedEvent()
    {
        DoRightSelectedEvent();
    }

    /// <summary>
    /// Shuffle has no effect on a settings row.
    /// </summary>
    void IControllerEventHandler.ShuffleButtonEvent()
    {

    }

    #endregion
}
