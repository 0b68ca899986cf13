/*
 * Drives the photo-mode effects panel: it applies camera post-processing changes made through a
 * set of selectables and restores the game's own look afterwards. Init runs first, points the main
 * camera's volume at the editable effects profile and caches the effect settings and their
 * starting values. SetStartingValues and RevertToDefaults then push those values back into the
 * effects and convert them into selectable indexes. The Update* methods map the other way, from
 * index to effect value. While autofocus is on, LateUpdate and Update keep the focus distance and
 * its selectable in line with the player's distance from the camera. OnPanelPopped and
 * RevertToGamePostProcessing control whether the next Init keeps the user's edits or starts again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;

public class PhotoModeEffectsManager : MonoBehaviour
{
    private PostProcessProfile originalProfile;
    /// <summary>
    /// Profile swapped onto the main camera's volume while photo mode is open; it is given the game
    /// profile's own settings list.
    /// </summary>
    public PostProcessProfile effectsProfile;
    private PostProcessProfile weatherSpecificProfile;
    private PostProcessVolume originalWeatherSpecificVolume;
    private PostProcessVolume GameVolume;
    private DepthOfField depthOfField;
    private Vignette vignette;
    private Bloom bloom;
    /// <summary>
    /// Set when the panel is popped. While true, Init does not capture state again and
    /// SetStartingValues does nothing, so the user's edits survive a return to the panel.
    /// </summary>
    private bool hasLeftEffects = false;
    private ColorGrading colorGrading;
    private Transform _target;
    private Camera _camera;
    [SerializeField]
    private float _offset;

    /// <summary>
    /// Focus distance maps to its selectable index by dividing by this scale. A distance of 37.5
    /// gives index 3 after the int cast, and index 3 maps back to 30.
    /// </summary>
    private const float FOCUS_DISTANCE_SCALE = 10;
    /// <summary>
    /// Upper ends of each slider's range. Signed effects use the negative of the value as the lower
    /// end.
    /// </summary>
    private const float MAX_APERTURE = 32.0f;
    private const float MAX_GRADING = 60.0f;
    private const float MAX_CONTRAST = 100.0f;
    private const float MAX_VIGNETTE = 0.5f;
    private const float MAX_EXPOSURE = 1.5f;
    private const float MAX_BLOOM = 5.0f;
    private const float MAX_LENS_DIRT = 100.0f;
    private bool isAutoFocusOn;

    public PhotoEffectsSelectable DofSelectable;
    public PhotoEffectsSelectable FocusDistanceSelectable, AutofocusSelectable, ApertureSelectable;
    public PhotoEffectsSelectable VignetteSelectable;
    public PhotoEffectsSelectable ExposureSelectable, ContrastSelectable, SaturationSelectable, TemperatureSelectable;
    public PhotoEffectsSelectable BloomSelectable, LensDirtSelectable;

    /// <summary>
    /// Values captured by Init; RevertToDefaults writes them back.
    /// </summary>
    private float originalAperture, originalVignette, originalPostExposure, originalContrast, originalTemperature, originalSaturation, originalBloom, originalLensDirt;

    public void Init()  {
        if(!hasLeftEffects) {
            _target = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
            _camera = Camera.main;

            // The effect settings fetched below come from effectsProfile, so Init needs this
            // camera volume and its DepthOfField, Vignette and Bloom settings to exist.
            GameVolume = Camera.main.GetComponent<PostProcessVolume>();
            originalProfile = GameVolume.sharedProfile;
            GameVolume.profile = effectsProfile;
            // Assigning the list reference makes both profiles hold the same list object. Edits
            // made through GameVolume.profile therefore also show up in originalProfile, which is
            // why RevertToDefaults has to write the captured values back.
            effectsProfile.settings = originalProfile.settings;

            GameVolume.profile.TryGetSettings(out depthOfField);
            GameVolume.profile.TryGetSettings(out vignette);
            GameVolume.profile.TryGetSettings(out bloom);
            originalVignette = vignette.intensity.value;
            originalBloom = bloom.intensity.value;
            originalLensDirt = bloom.dirtIntensity.value;

            //get weather specific volume
            GameObject weatherGameObject = GameEntryPoint.EventManager.sceneryManager.GetWeatherGameObject(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather, GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);
            originalWeatherSpecificVolume = weatherGameObject.GetComponentInChildren<PostProcessVolume>();
            // Colour grading is edited on the weather volume's profile and not on the camera
            // volume.
            originalWeatherSpecificVolume.profile.TryGetSettings(out colorGrading);
            weatherSpecificProfile = originalWeatherSpecificVolume.profile;

            // The implicit conversion from a parameter to float copies the current value out as a
            // plain number.
            originalAperture = originalProfile.GetSetting<DepthOfField>().aperture;
            originalPostExposure = originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().postExposure;
            originalContrast = originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().contrast;
            originalSaturation = originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().saturation;
            originalTemperature = originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().temperature;
        }
        SetStartingValues();
    }

    /// <summary>
    /// Starts with RevertToDefaults so each effect holds its captured value before its selectable
    /// index is worked out.
    /// </summary>
    public void SetStartingValues() {
        if(!hasLeftEffects) {
            RevertToDefaults();
            vignette.intensity.value = originalProfile.GetSetting<Vignette>().intensity.value;
            // The helper places the value within 0..MAX_VIGNETTE as a fraction; multiplying by 100
            // and truncating to int gives the selectable index. The same pattern repeats for each
            // effect below.
            float index = MathUtilities.returnPercentFromValueInRange(vignette.intensity.value, 0, MAX_VIGNETTE);
            index *= 100;
            VignetteSelectable.index = (int) index;

            bloom.intensity.value = originalProfile.GetSetting<Bloom>().intensity.value;
            index = MathUtilities.returnPercentFromValueInRange(bloom.intensity.value, 0, MAX_BLOOM);
            index *= 100;
            BloomSelectable.index = (int) index;

            bloom.dirtIntensity.value = originalProfile.GetSetting<Bloom>().dirtIntensity.value;
            index = MathUtilities.returnPercentFromValueInRange(bloom.dirtIntensity.value, 0, MAX_LENS_DIRT);
            index *= 100;
            LensDirtSelectable.index = (int) index;

            colorGrading.postExposure.value = originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().postExposure.value;
            index = MathUtilities.returnPercentFromValueInRange(colorGrading.postExposure.value, -MAX_EXPOSURE, MAX_EXPOSURE);
            index *= 100;
            ExposureSelectable.index = (int) index;

            colorGrading.contrast.value = weatherSpecificProfile.GetSetting<ColorGrading>().contrast.value;
            index = MathUtilities.returnPercentFromValueInRange(colorGrading.contrast.value, -MAX_CONTRAST, MAX_CONTRAST);
            index *= 100;
            ContrastSelectable.index = (int) index;

            colorGrading.temperature.value = originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().temperature.value;
            index = MathUtilities.returnPercentFromValueInRange(colorGrading.temperature.value, -MAX_GRADING, MAX_GRADING);
            index *= 100;
            TemperatureSelectable.index = (int) index;

            colorGrading.saturation.value = originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().saturation.value;
            index = MathUtilities.returnPercentFromValueInRange(colorGrading.saturation.value, -MAX_GRADING, MAX_GRADING);
            index *= 100;
            SaturationSelectable.index = (int) index;

            // Indexes above were set directly, so each selectable's displayed text and arrows are
            // refreshed at the end.
            DofSelectable.UpdateOptionTextAndArrows();
            FocusDistanceSelectable.UpdateOptionTextAndArrows();
            AutofocusSelectable.UpdateOptionTextAndArrows();
            ApertureSelectable.UpdateOptionTextAndArrows();
            VignetteSelectable.UpdateOptionTextAndArrows();
            ExposureSelectable.UpdateOptionTextAndArrows();
            ContrastSelectable.UpdateOptionTextAndArrows();
            TemperatureSelectable.UpdateOptionTextAndArrows();
            SaturationSelectable.UpdateOptionTextAndArrows();
            BloomSelectable.UpdateOptionTextAndArrows();
            LensDirtSelectable.UpdateOptionTextAndArrows();
        }
    }

    /// <summary>
    /// Relies on Init having cached the settings, since it dereferences them without checks. It
    /// resets depth of field to off, autofocus to on, and every effect to its captured original.
    /// </summary>
    public void RevertToDefaults() {
        EnableDOF(false);
        // EnableDOF(false) has just set active to false, so this check selects index 0 here.
        if(depthOfField.active && depthOfField.enabled.value == enabled) {
            DofSelectable.index = 1;
        }
        else {
            DofSelectable.index = 0;
        }
        isAutoFocusOn = true;
        AutofocusSelectable.index = 1;

        // Aperture is first restored on the live setting, which is then converted into the
        // selectable's index.
        depthOfField.aperture.value = originalAperture;
        float index = MathUtilities.returnPercentFromValueInRange(depthOfField.aperture.value, 0, MAX_APERTURE);
        index *= 100;
        ApertureSelectable.index = (int) index;

        // Keeps the focus selectable at whatever distance was last set, for example by autofocus.
        FocusDistanceSelectable.index = (int) (depthOfField.focusDistance.value/FOCUS_DISTANCE_SCALE);

        AutofocusSelectable.SetDisabled();
        FocusDistanceSelectable.SetDisabled();
        ApertureSelectable.SetDisabled();

        // Writes the aperture back through the game profile as well as the live effect.
        originalProfile.GetSetting<DepthOfField>().aperture.value = originalAperture;

        vignette.intensity.value = originalVignette;

        bloom.intensity.value = originalBloom;
        bloom.dirtIntensity.value = originalLensDirt;

        originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().postExposure.value = originalPostExposure;
        originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().contrast.value = originalContrast;
        originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().temperature.value = originalTemperature;
        originalWeatherSpecificVolume.profile.GetSetting<ColorGrading>().saturation.value = originalSaturation;
    }

    public void DisableDOFEffect() {
        // Acts on the camera volume's sharedProfile, not on the cached depthOfField instance.
        Camera.main.GetComponent<PostProcessVolume>().sharedProfile.GetSetting<DepthOfField>().enabled.value = false;
    }

    /// <summary>
    /// Turns depth of field on or off and changes which of its sub-options are interactive and
    /// reachable through navigation.
    /// </summary>
    public void EnableDOF(bool isEnabled) {
        depthOfField.active = isEnabled;
        depthOfField.enabled.value = isEnabled;
        if(isEnabled) {
            AutofocusSelectable.SetEnabled();
            FocusDistanceSelectable.SetDisabled();
            ApertureSelectable.SetEnabled();
            ButtonUtilities.EnableButtonAndUpdateNavigation(AutofocusSelectable);
            // Manual focus distance can be selected only while autofocus is off; otherwise
            // LateUpdate keeps overwriting it.
            if(isAutoFocusOn) {
                ButtonUtilities.DisableButtonAndUpdateNavigation(FocusDistanceSelectable);
                FocusDistanceSelectable.SetDisabled();
            }
            else {
                ButtonUtilities.EnableButtonAndUpdateNavigation(FocusDistanceSelectable);
                FocusDistanceSelectable.SetEnabled();
            }
            ButtonUtilities.EnableButtonAndUpdateNavigation(ApertureSelectable);
        }
        else {
            AutofocusSelectable.SetDisabled();
            FocusDistanceSelectable.SetDisabled();
            ApertureSelectable.SetDisabled();
            ButtonUtilities.DisableButtonAndUpdateNavigation(AutofocusSelectable);
            // The focus-distance button is put into navigation only while autofocus is off, either
            // by the branch above or by EnableAutoFocus(false). Only that case needs it removed
            // here.
            if(!isAutoFocusOn) {
                ButtonUtilities.DisableButtonAndUpdateNavigation(FocusDistanceSelectable);
            }
            ButtonUtilities.DisableButtonAndUpdateNavigation(ApertureSelectable);
        }
    }

    public void EnableAutoFocus(bool isEnabled) {
        isAutoFocusOn = isEnabled;
        if(isAutoFocusOn) {
            ButtonUtilities.DisableButtonAndUpdateNavigation(FocusDistanceSelectable);
            FocusDistanceSelectable.SetDisabled();
        }
        else {
            ButtonUtilities.EnableButtonAndUpdateNavigation(FocusDistanceSelectable);
            FocusDistanceSelectable.SetEnabled();
            // Seeds the manual control from the current distance so turning autofocus off keeps
            // the last focus. A distance of 27 gives index 2.
            FocusDistanceSelectable.index = (int) (depthOfField.focusDistance.value/FOCUS_DISTANCE_SCALE);
            FocusDistanceSelectable.UpdateOptionTextAndArrows();
        }
    }

    public void UpdateFocusDistance(float index) {
        if(!isAutoFocusOn) {
            // Ignored while autofocus is on, because LateUpdate would replace the value on the
            // next frame anyway.
            depthOfField.focusDistance.value = index * FOCUS_DISTANCE_SCALE;
        }
    }

    public void UpdateAperture(float index) {
        // The selectable index is scaled by 0.01 before the helper maps it into the effect's
        // range. Index 50 is passed as 0.5 with the range 0..MAX_APERTURE. The other Update*
        // methods follow the same pattern with their own ranges.
        depthOfField.aperture.value = MathUtilities.returnFloatInRange01(index*0.01f, 0, MAX_APERTURE);
    }

    public void UpdateVignette(float index) {
        vignette.intensity.value = MathUtilities.returnFloatInRange01(index*0.01f, 0, MAX_VIGNETTE);
    }

    public void UpdateBloom(float index) {
        bloom.intensity.value = MathUtilities.returnFloatInRange01(index*0.01f, 0, MAX_BLOOM);
    }

    public void UpdateLensDirt(float index) {
        bloom.dirtIntensity.value = MathUtilities.returnFloatInRange01(index*0.01f, 0, MAX_LENS_DIRT);
    }

    public void UpdateExposure(float index) {
        // Signed range: the helper receives the fraction together with
        // -MAX_EXPOSURE..MAX_EXPOSURE, so the middle of the slider lies between the two ends.
        colorGrading.postExposure.value = MathUtilities.returnFloatInRange01(index*0.01f, -MAX_EXPOSURE, MAX_EXPOSURE);
    }

    public void UpdateContrast(float index) {
        colorGrading.contrast.value = MathUtilities.returnFloatInRange01(index*0.01f, -MAX_CONTRAST, MAX_CONTRAST);
    }

    public void UpdateTemperature(float index) {
        colorGrading.temperature.value = MathUtilities.returnFloatInRange01(index*0.01f, -MAX_GRADING, MAX_GRADING);
    }

    public void UpdateSaturation(float index) {
        colorGrading.saturation.value = MathUtilities.returnFloatInRange01(index*0.01f, -MAX_GRADING, MAX_GRADING);
    }

    /// <summary>
    /// Clearing hasLeftEffects lets SetStartingValues run again and rebuild every selectable from
    /// the restored values.
    /// </summary>
    public void ResetToDefaultsButton() {
        RevertToDefaults();
        hasLeftEffects = false;
        SetStartingValues();
    }

    /// <summary>
    /// Runs after Update in each frame. With a camera 25 units from the player and _offset 2, focus
    /// is set to 27 and the index to 2.
    /// </summary>
    private void LateUpdate()
    {
        // Both stay null until Init runs, so this guard also keeps the cached settings from being
        // used too early.
        if (_camera == null || _target == null)
            return;

        if(isAutoFocusOn) {
            if(depthOfField.active && depthOfField.enabled.value) {
                depthOfField.focusDistance.value = ((_camera.transform.position - _target.position).magnitude) + _offset;
                FocusDistanceSelectable.index = (int) (depthOfField.focusDistance.value/FOCUS_DISTANCE_SCALE);
            }
        }
    }

    /// <summary>
    /// Refreshes the focus text from the index LateUpdate wrote on the previous frame, since Update
    /// runs before LateUpdate.
    /// </summary>
    private void Update()
    {
        if (_camera == null || _target == null)
            return;


        if(isAutoFocusOn) {
            if(depthOfField.active && depthOfField.enabled.value) {
                FocusDistanceSelectable.UpdateOptionTextAndArrows();
            }
        }
    }

    /// <summary>
    /// Marks the panel as left so the next Init and SetStartingValues leave the current edits
    /// alone.
    /// </summary>
    public void OnPanelPopped() {
        hasLeftEffects = true;
        GameEntryPoint.EventManager.hudManager.HidePhotoModeEffects();
    }

    /// <summary>
    /// Puts the game profile back on the camera volume and resets the effects. Clearing the flag
    /// makes the next Init capture state again; camera quality settings are then reloaded. Does
    /// nothing if Init never ran.
    /// </summary>
    public void RevertToGamePostProcessing() {
        if(GameVolume != null && originalProfile != null) {
            GameVolume.profile = originalProfile;
            RevertToDefaults();
            hasLeftEffects = false;
            GameEntryPoint.EventManager.cameraManager.cameraQualitySettings.LoadSettings();
        }
    }
}
