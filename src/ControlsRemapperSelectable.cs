/// <summary>
/// Presents a left/right option wheel whose entries are the localized keyboard label and, when
/// player 0 has at least one joystick, the joystick label. Each step that actually moves is
/// forwarded to the ControlsRemapper found under this object's grandparent. Rewired connect and
/// disconnect events rebuild the list and return the selection to the keyboard entry. OnDestroy
/// removes those handlers.
/// </summary>
public class ControlsRemapperSelectable : CustomSelectable, IControllerEventHandler
{
    private ControlsRemapper controlsRemapper;

    protected override void Awake()
    {
        Rewired.ReInput.ControllerConnectedEvent += JoystickConnected;
        Rewired.ReInput.ControllerDisconnectedEvent += JoystickDisconnected;
    }

    protected override void Start()
    {
        if (!UnityEngine.Application.isPlaying)
        {
            return;
        }

        // base.Start replaces stringList with an empty list, so InitStrings must run after it or
        // the entries would be wiped.
        base.Start();

        InitStrings();

        controlsRemapper = transform.parent.parent.Find("ControlRemapper").GetComponent<ControlsRemapper>();
    }

    private void InitStrings(bool overrideJoystick = false)
    {
        Refresh(overrideJoystick);
        index = 0;
        // stringListLength holds the last valid index, not the count: keyboard plus joystick gives
        // 1, while keyboard only gives 0 and hides both arrows.
        stringListLength = stringList.Count - 1;

        UpdateOptionTextAndArrows();
    }

    public void Refresh(bool overrideJoystick = false)
    {
        stringList = new System.Collections.Generic.List<string>();

        stringList.Add(I2.Loc.ScriptLocalization.keyboard);

        if (overrideJoystick == false)
        {
            if (Rewired.ReInput.players.GetPlayer(0).controllers.joystickCount > 0)
            {
                stringList.Add(I2.Loc.ScriptLocalization.joystick);
            }
        }
    }

    public void RefreshOnLocalizationChange()
    {
        InitStrings();
    }

    protected override bool DoLeftSelectedEvent()
    {
        if (base.DoLeftSelectedEvent())
        {
            controlsRemapper.PreviousControlType();
        }

        // Always returns false, whether or not the index moved; the remapper is only told when the
        // base step succeeded.
        return false;
    }

    protected override bool DoRightSelectedEvent()
    {
        if (base.DoRightSelectedEvent())
        {
            controlsRemapper.NextControlType();
        }

        return false;
    }

    void JoystickConnected(Rewired.ControllerStatusChangedEventArgs args)
    {
        print("Updating Strings in ControlsRemapperSelectable.cs");
        // Any device change rebuilds the list and resets the choice to keyboard.
        InitStrings();
    }

    void JoystickDisconnected(Rewired.ControllerStatusChangedEventArgs args)
    {
        print("Updating Strings in ControlsRemapperSelectable.cs");
        InitStrings();
    }

    protected override void OnDestroy()
    {
        Rewired.ReInput.ControllerConnectedEvent -= JoystickConnected;
        Rewired.ReInput.ControllerDisconnectedEvent -= JoystickDisconnected;

        base.OnDestroy();
    }

    void IControllerEventHandler.LeftSelectedEvent()
    {
        DoLeftSelectedEvent();
    }

    void IControllerEventHandler.RightSelectedEvent()
    {
        DoRightSelectedEvent();
    }

    void IControllerEventHandler.ShuffleButtonEvent()
    {

    }
}
