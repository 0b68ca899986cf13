/*
 * Switches the input maps of Rewired player 0 between map categories 0, 3 and 4, so that one group
 * is on and the other two are off. Each public Enable call first runs Init, which logs the
 * attached joysticks and subscribes once to the connect and disconnect events. The static flags
 * record the last state applied to each category, so a joystick connection can apply it again.
 * Passing false inverts the pattern: the named category goes off and the other two go on.
 */
using Rewired;
using UnityEngine.SceneManagement;
using UnityEngine;

public class ControlSchemeManager
{
    static bool bDefaultMapEnabled;
    static bool bUIMapEnabled;
    static bool bReplayMapEnabled;

    /// <summary>
    /// Guards Init so the event handlers are added only once, however many Enable calls come in.
    /// </summary>
    static bool initialized = false;

    static void Init()
    {
        if ( !initialized)
        {
            initialized = true;
            LogAllConnectedJoysticks();
            ReInput.ControllerConnectedEvent   += JoystickConnected;
            ReInput.ControllerDisconnectedEvent += JoystickDisconnected;
        }
    }

    /// <summary>
    /// Runs the Enable call again for each flag still set, so any maps that came with the new
    /// joystick get the current state. Each check reads its flag after the previous call may have
    /// changed it. With UI and replay both on, EnableUIMap(true) turns replay off, so the replay
    /// branch is then skipped and only UI stays on.
    /// </summary>
    static void JoystickConnected( ControllerStatusChangedEventArgs args)
    {
        if ( bDefaultMapEnabled)
        {
            EnableDefaultMap(true);
        }
        if ( bUIMapEnabled)
        {
            EnableUIMap(true);
        }
        if ( bReplayMapEnabled )
        {
            EnableReplayMap(true);
        }
    }

    static void JoystickDisconnected(ControllerStatusChangedEventArgs args)
    {
    }

    public static void EnableDefaultMap(bool enabled)
    {
        Init();
        SetDefaultProperties(enabled);
        SetUIProperties(!enabled);
        SetReplayProperties(!enabled);
    }

    public static void EnableUIMap(bool enabled)
    {
        Init();
        SetDefaultProperties(!enabled);
        SetUIProperties(enabled);
        SetReplayProperties(!enabled);
    }

    public static void EnableReplayMap(bool enabled)
    {
        Init();
        SetDefaultProperties(!enabled);
        SetUIProperties(!enabled);
        SetReplayProperties(enabled);
    }

    static void SetDefaultProperties(bool enabled)
    {
        bDefaultMapEnabled = enabled;
        foreach (ControllerMap map in ReInput.players.GetPlayer(0).controllers.maps.GetAllMapsInCategory(0))
        {
            map.enabled = enabled;
        }
    }

    static void SetUIProperties(bool enabled)
    {
        bUIMapEnabled = enabled;
        foreach (ControllerMap map in ReInput.players.GetPlayer(0).controllers.maps.GetAllMapsInCategory(3))
        {
            map.enabled = enabled;
        }
    }

    static void SetReplayProperties(bool enabled)
    {
        bReplayMapEnabled = enabled;
        foreach (ControllerMap map in ReInput.players.GetPlayer(0).controllers.maps.GetAllMapsInCategory(4))
        {
            map.enabled = enabled;
        }
    }

    public static void LoadNewLayout(int index)
    {

    }
    
    static void LogAllConnectedJoysticks()
    {
        Debug.Log("Rewired found " + ReInput.controllers.joystickCount + " joysticks attached.");
        for (int i = 0; i < ReInput.controllers.joystickCount; i++)
        {
            Joystick joystick = ReInput.controllers.Joysticks[i];

            Debug.Log("[" + i + "] Joystick: " + joystick.name +
                    "\nHardware Name: " + joystick.hardwareName +
                    "\nGUID: " + joystick.hardwareTypeGuid +
                    "\nIs Recognized: " + ((joystick.hardwareTypeGuid != System.Guid.Empty) ? "Yes" : "No") +
                    "\nIs Assigned: " + (ReInput.controllers.IsControllerAssigned(joystick.type, joystick) ? "Yes" : "No")
                );
        }
    }
}
