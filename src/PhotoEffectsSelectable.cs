/// <summary>
/// Option wheel for one photo-mode effect, chosen by effectsType, that pushes each step straight to
/// the PhotoModeEffectsManager on its grandparent. InitButtons assigns either the toggle list or
/// the percentage list from SelectableStringLists. Start then resets the index to 0 and sets the
/// bound. Only held left/right input moves the selection. SetEnabled and SetDisabled recolor the
/// controls, and the disabled color is restored after each deselect.
/// </summary>
public class PhotoEffectsSelectable : CustomSelectable, IControllerEventHandler, IControllerHeldEventHandler
{
    #region Enums

    public enum EffectsType
    {
        Dof,
        Autofocus,
        Aperture,
        Vignette,
        Exposure,
        Contrast,
        Saturation,
        Temperature,
        FocusDistance,
        Bloom,
        LensDirt,
    }

    #endregion Enums

    /// <summary>
    /// Set per instance; decides both the option list and which manager method receives the index.
    /// </summary>
    public PhotoEffectsSelectable.EffectsType effectsType;

    private PhotoModeEffectsManager effectsManager;

    private bool IsButtonEnabled = true;

    protected override void Start()
    {
        // base.Start empties stringList, so InitButtons must follow it.
        base.Start();
        InitButtons(false);
        effectsManager = transform.parent.parent.GetComponent<PhotoModeEffectsManager>();

        index = 0;
        // Last valid index of the assigned list; it is computed only here, not when InitButtons
        // runs again.
        stringListLength = stringList.Count - 1;

        UpdateOptionTextAndArrows();
    }

    public int InitButtons(bool updateLocalizationOnly = false)
    {
        // Never changed below, so every call returns 0.
        int defaultValueIndex = 0;

        if (updateLocalizationOnly)
        {
            // This path is a localization refresh: index and stringListLength are kept, so if the
            // reassigned list is shorter than the current index, UpdateOptionTextAndArrows below
            // throws.
            stringList.Clear();
        }

        switch (effectsType)
        {
            case EffectsType.Dof:
                // Dof and Autofocus get the toggle list; every other listed type gets the
                // percentage list.
                stringList = SelectableStringLists.ToggleList;
                break;
            case EffectsType.Autofocus:
                stringList = SelectableStringLists.ToggleList;
                break;
            case EffectsType.FocusDistance:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.Aperture:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.Vignette:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.Exposure:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.Contrast:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.Saturation:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.Temperature:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.Bloom:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            case EffectsType.LensDirt:
                stringList = SelectableStringLists.PercentageList_StartAtZeroPercentHundred;
                break;
            default:
                // An unknown type only logs, and stringList keeps what it held, which is the
                // cleared list during a localization refresh.
                UnityEngine.Debug.LogError("Unknown effectsType");
                break;
        }

        if (updateLocalizationOnly)
        {
            UpdateOptionTextAndArrows();
        }

        return defaultValueIndex;
    }

    public override void UpdateOptionTextAndArrows()
    {
        base.UpdateOptionTextAndArrows();
    }

    protected override bool DoLeftSelectedEvent()
    {
        if (base.DoLeftSelectedEvent())
        {
            // The value is applied only when the base class actually moved the index, so pressing
            // against either end sends nothing to the manager.
            SetValues();
            return true;
        }

        return false;
    }

    protected override bool DoRightSelectedEvent()
    {
        if (base.DoRightSelectedEvent())
        {
            SetValues();
            return true;
        }

        return false;
    }

    private void SetValues()
    {
        switch (effectsType)
        {
            case EffectsType.Dof:
                // Toggle types treat index 1 as on and any other index as off.
                effectsManager.EnableDOF(index == 1);
                break;
            case EffectsType.Autofocus:
                effectsManager.EnableAutoFocus(index == 1);
                break;
            case EffectsType.FocusDistance:
                // Range types pass the raw list index; for example, stepping Vignette to the
                // fourth entry calls UpdateVignette(3).
                effectsManager.UpdateFocusDistance(index);
                break;
            case EffectsType.Aperture:
                effectsManager.UpdateAperture(index);
                break;
            case EffectsType.Vignette:
                effectsManager.UpdateVignette(index);
                break;
            case EffectsType.Exposure:
                effectsManager.UpdateExposure(index);
                break;
            case EffectsType.Contrast:
                effectsManager.UpdateContrast(index);
                break;
            case EffectsType.Saturation:
                effectsManager.UpdateSaturation(index);
                break;
            case EffectsType.Temperature:
                effectsManager.UpdateTemperature(index);
                break;
            case EffectsType.Bloom:
                effectsManager.UpdateBloom(index);
                break;
            case EffectsType.LensDirt:
                effectsManager.UpdateLensDirt(index);
                break;
            default:
                UnityEngine.Debug.LogError("Unknown effectsType");
                break;
        }
    }

    public void SetEnabled()
    {
        IsButtonEnabled = true;
        // Re-enabling always uses the deselected color, even if this control is currently
        // selected.
        LabelText.color = InteractiveText.color = RightArrowImage.color = LeftArrowImage.color = offTextColor;
    }

    public void SetDisabled()
    {
        IsButtonEnabled = false;
        LabelText.color = InteractiveText.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Disabled_Color);
        LeftArrowImage.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Disabled_Color);
        RightArrowImage.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Disabled_Color);
    }

    public override void OnDeselect(UnityEngine.EventSystems.BaseEventData eventData)
    {
        // base.OnDeselect applies the deselected color first, and a disabled control then gets its
        // disabled color back.
        base.OnDeselect(eventData);

        if (IsButtonEnabled == false)
        {
            LabelText.color = InteractiveText.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Disabled_Color);
            LeftArrowImage.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Disabled_Color);
            RightArrowImage.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Disabled_Color);
        }
    }

    /// <summary>
    /// Single presses are ignored; stepping happens only through the held-event handlers below.
    /// </summary>
    void IControllerEventHandler.LeftSelectedEvent()
    {

    }

    void IControllerEventHandler.RightSelectedEvent()
    {

    }

    void IControllerHeldEventHandler.LeftHeldEvent()
    {
        // Each held event attempts one step, so holding keeps stepping until an end of the list is
        // reached.
        DoLeftSelectedEvent();
    }

    void IControllerHeldEventHandler.RightHeldEvent()
    {
        DoRightSelectedEvent();
    }

    void IControllerEventHandler.ShuffleButtonEvent()
    {

    }
}
