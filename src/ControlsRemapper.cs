using System;
using System.Collections.Generic;
using Rewired;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rebinds the controls of player 0 only. A button press starts a timed poll, and the first key or
/// element pressed becomes the new binding for that button's action.
/// </summary>
public class ControlsRemapper : MonoBehaviour
{
  [Serializable]
  public class UIActionSet
  {
    //the name of the action in the game
    public string actionName;

    //the UI button on the remapping panel that this belongs to
    public Button button;

    [HideInInspector]
    public Text buttonText;

    [HideInInspector]
    public GameObject keyboardGlyph;

    [HideInInspector]
    public Text keyboardText; // text that displays the key code of the keyboard binding

    [HideInInspector]
    public Image glyphImage; // image to display button glyph (only valid for joystick)

    [HideInInspector]
    public I2.Loc.Localize localizer; // game text that displays name of the UI button

    //split axis
    public bool isNegativeSplitAxis;
    public bool isPositiveSplitAxis;

    //flags
    private bool isGettingPolled = false;
  }

  private Player player
  {
    get
    {
      // Single-player screen, so every lookup goes through player 0.
      return ReInput.players.GetPlayer(0);
    }
  }

  //get the first joystick (unassigned joysticks will be null)
  private Joystick joystick
  {
    get
    {
        // This counts only the joysticks assigned to the player. The joystickCount property below
        // counts every connected joystick.
        if(player.controllers.joystickCount > 0)
            return player.controllers.Joysticks[0];
        return null;
    }
  }

  //get the number of joysticks
  private int joystickCount
  {
    // Counts all connected joysticks, not only those assigned to player 0, so it can be above zero
    // while joystick is null.
    get { return ReInput.controllers.joystickCount; }
  }

  public UIActionSet[] actionsUIData;
  public ControllerGlyphs controllerGlyphs;

  private string pollForAction;
  private bool pollNow;
  private bool skipFirstPollFrame;

  //the controller assigned to this player
  private Controller activeController;

  //the currently selected input type
  private enum ControlType
  {
    KEYBOARD,
    JOYSTICK
  }
  private ControlType controlType;

  private Image timerImage; // image used to display timeout for rebinding

  //time until polling resets and no alterations to the controls are made
  private const float TIME_BEFORE_REVERTING = 5f;
  private float timePassedBeforeReverting;
  /// <summary>
  /// Snapshot of the action's bindings taken when polling starts. EndPolling sets it back to null.
  /// </summary>
  ActionElementMap[] oldActionElementMap = null;

  private bool isPollingNegativeSplitAxis;
  private bool isPollingPositiveSplitAxis;

  /// <summary>
  /// Each button's text and image references are filled in before the first refresh, because the
  /// refresh writes to them. Both event subscriptions are removed again in OnDestroy.
  /// </summary>
  void Awake()
  {
    controlType = ControlType.KEYBOARD;
    timePassedBeforeReverting = 0f;
    // listen for controllers being connected or disconnected
    ReInput.ControllerConnectedEvent += JoystickConnected;
    ReInput.ControllerDisconnectedEvent += JoystickDisconnected;

    InitActionsUIData();
    RefreshControllerInfoInUI();
  }

  void Update()
  {
    //do the polling for controls assignment
    if(pollNow)
    {
      Poll();
    }
  }

  //initialize each actionUIData
  private void InitActionsUIData()
  {
    Transform buttonTransform;
    foreach(UIActionSet uiData in actionsUIData)
    {
      buttonTransform = uiData.button.transform;
      //initialize the stuff here
      uiData.glyphImage = buttonTransform.Find("Glyph").GetComponent<Image>();
      uiData.buttonText = buttonTransform.Find("LabelText").GetComponent<Text>();
      uiData.keyboardText = buttonTransform.Find("KeyboardDisplay/KeyCode").GetComponent<Text>();
      uiData.keyboardGlyph = buttonTransform.Find("KeyboardDisplay").gameObject;
      uiData.localizer = buttonTransform.Find("LabelText").GetComponent<I2.Loc.Localize>();
    }
  }

  //if a joystick is connected, refresh the UI
  void JoystickConnected(ControllerStatusChangedEventArgs args)
  {
    Debug.Log("A controller was connected! Name = " + args.name + " Id = " + args.controllerId + " Type = " + args.controllerType);
    //get the number of joysticks/controllers
    Debug.Log("joystick count " + ReInput.players.GetPlayer(0).controllers.joystickCount);

    RefreshControllerInfoInUI();
  }

  //if a joystick is disconnected, refresh the UI and set control type to keyboard
  void JoystickDisconnected(ControllerStatusChangedEventArgs args)
  {
    Debug.Log("A controller was disconnected! Name = " + args.name + " Id = " + args.controllerId + " Type = " + args.controllerType);
    Debug.Log("joystick count " + ReInput.players.GetPlayer(0).controllers.joystickCount);
    controlType = ControlType.KEYBOARD;
    RefreshControllerInfoInUI();
  }

  //refresh the UI based on the current maps for the controller denoted by controlType
  private void RefreshControllerInfoInUI()
  {
    switch(controlType)
    {
      case (ControlType.KEYBOARD):
        // get the keyboard maps with the keyboard's own id
        // will use the default id if only keyboard is attached
        int id = 0;
        // Falls back to id 0 when no keyboard is assigned to the player.
        if(player.controllers.Keyboard!=null)
          id = player.controllers.Keyboard.id;
        foreach(KeyboardMap map in player.controllers.maps.GetMaps<KeyboardMap>(id)){
          RefreshDisplayedMaps(map);
        }
        break;
      case (ControlType.JOYSTICK):
        //if no controllers, clear maps and end function
        //(this is technically not necessary as the control type switches to keyboard when a joystick is disconnected)
        if(joystick == null)
        {
          Clear();
          return;
        }
        foreach(JoystickMap map in player.controllers.maps.GetMaps<JoystickMap>(joystick.id))
        {
          RefreshDisplayedMaps(map);
        }
        break;
    }
  }

  //update actionsUIData based on the passed map
  private void RefreshDisplayedMaps(ControllerMap controllerMap)
  {
    // Each element map refreshes every set whose action name matches, so when an action has
    // several bindings, the last one listed is the one shown.
    foreach(ActionElementMap aem in controllerMap.AllMaps)
    {
      InputAction ourAction = Rewired.ReInput.mapping.GetAction(aem.actionId);

      //if our aem isn't mapped to a proper action (such as the default movement axes), ignore it
      if(ourAction == null)
        continue;
      //foreach each uiActionSet
      foreach(UIActionSet uiActionSet in actionsUIData)
      {
        // The label is reset to its translated, lowercased term on every pass. This also restores
        // it after the "waiting" prompt.
        uiActionSet.buttonText.text = I2.Loc.LocalizationManager.GetTranslation(uiActionSet.localizer.mTerm).ToLower();
        //refresh the glyph here
        //if the current aem action matches the action
        // of the ui, then we've mapped what we're looking for.
        if(uiActionSet.actionName==ourAction.name && aem.axisContribution == Pole.Negative && uiActionSet.isNegativeSplitAxis)
        {
          RefreshDisplayedGlyph(uiActionSet,ourAction,aem);
        }
        else if(uiActionSet.actionName==ourAction.name && aem.axisContribution == Pole.Positive && uiActionSet.isPositiveSplitAxis)
        {
          RefreshDisplayedGlyph(uiActionSet,ourAction,aem);
        }
        else if(uiActionSet.actionName==ourAction.name && (!uiActionSet.isNegativeSplitAxis) && (!uiActionSet.isPositiveSplitAxis))
        {
          RefreshDisplayedGlyph(uiActionSet,ourAction,aem);
        }else if(uiActionSet.actionName=="VerticalOrbit" && uiActionSet.actionName==ourAction.name)
        {
          print("VerticalOrbit");
        }
      }
    }
  }

  //shows button/key icon and text for the specified uiData (Cross for reference)
  //uiData uiActionSet - cross
  //action - jump
  //aem = cross
  private void RefreshDisplayedGlyph(UIActionSet uiData, InputAction action, ActionElementMap aem)
  {
    // Without a glyph image the set shows nothing at all, not even the keyboard text.
    if(uiData.glyphImage == null || action == null)
    {
      return;
    }
    uiData.glyphImage.enabled = true;

    //refresh glyph for joystick display
    activeController = null;
    if(controlType == ControlType.JOYSTICK)
    {
      //check the hardware type of the joystick, then get the GUID for the glyph
      activeController = player.controllers.GetLastActiveController(ControllerType.Joystick);

      //since we are only using a single player, we will know that if an active controller doesn't exist, there is only likely one controller
      if(activeController == null && player.controllers.joystickCount > 0)
      {
        activeController = player.controllers.Joysticks[0];
      }
      Sprite buttonGlyph;

      //if there is no active controller, use the generic controller
      if(activeController == null)
      {
        //if no active controller, assume we want to look for the generic controller
        buttonGlyph = controllerGlyphs.GetGlyph(new Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f"),
                                                aem.elementIdentifierId,
                                                aem.axisRange);
        print(activeController == null);
      }
      else
      {
        buttonGlyph = controllerGlyphs.GetGlyph(((activeController as Joystick).hardwareTypeGuid),
                                                aem.elementIdentifierId,
                                                aem.axisRange);
      }

      //if we found no glyph, use the generic controller's glyph
      if(buttonGlyph == null)
      {
        Debug.LogWarning("no glyph found, reverting to a default glyph");
        buttonGlyph = controllerGlyphs.GetGlyph(new Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f"),
                                                aem.elementIdentifierId,
                                                aem.axisRange);
      }

      uiData.glyphImage.enabled = true;
      uiData.glyphImage.sprite = buttonGlyph;
      // Glyph sprites differ in size, so the image is resized to each sprite.
      uiData.glyphImage.SetNativeSize();

      uiData.keyboardGlyph.SetActive(false);
      return;
    }
    else if(controlType == ControlType.KEYBOARD)
    {
      uiData.keyboardGlyph.SetActive(true);
      //show key code
      uiData.keyboardText.text = aem.keyboardKeyCode.ToString();
      uiData.glyphImage.enabled = false;
    }

  }


  //get input and apply to targeted input action
  void Poll()
  {
    // Unscaled time keeps the countdown running while the game is paused with timeScale at 0.
    timePassedBeforeReverting += Time.unscaledDeltaTime;
    //after enough time, revert back to the way we were before polling, and stop polling
    if(timePassedBeforeReverting >= TIME_BEFORE_REVERTING)
    {
      EndPolling();
      RevertCurrentActionMap();
      print("REVERT");
    }
    // Fraction of time left, e.g. 2 s into the 5 s window gives (5 - 2) / 5 = 0.6.
    timerImage.fillAmount = (TIME_BEFORE_REVERTING - timePassedBeforeReverting)/TIME_BEFORE_REVERTING;
    //first frame will often have extraneous inputs
    if(skipFirstPollFrame)
    {
      skipFirstPollFrame = false;
      return;
    }

    //if our controller is null (disconnected), then end polling
    if(joystick==null && controlType==ControlType.JOYSTICK)
    {
      print("joystick null");
      EndPolling();
      return;
    }

    // The keyboard is polled in both modes, and in joystick mode the joystick result replaces it.
    // Joystick mode therefore ignores the keyboard.
    ControllerPollingInfo pollInfo = player.controllers.Keyboard.PollForFirstKeyDown();

    //if we input something outside the range of controller elements, wait until a valid key is polled
    switch(controlType)
    {
      case(ControlType.KEYBOARD):
        break;
      case(ControlType.JOYSTICK):
        pollInfo = joystick.PollForFirstElementDown();
        break;
      default:
        print("error: unknown control type");
        break;
    }
    // Nothing pressed this frame: keep waiting while the timer runs on.
    if(!pollInfo.success)
    {
      return;
    }

    InputAction targetAction = ReInput.mapping.GetAction(pollForAction);

    //if the action is null (i.e. we tried to reassign an invalid target), just end polling
    if(targetAction == null)
    {
      Debug.LogError("Invalid action!");
      EndPolling();
      return;
    }

    //assign our current element we are polling for to the target action
    switch(controlType)
    {
      case(ControlType.KEYBOARD):
        AssignElementToKeyboardMap(pollInfo, targetAction);
        break;
      case(ControlType.JOYSTICK):
        AssignElementToJoystickMap(pollInfo, targetAction);
        break;
        default:
        print("error: unknown control type");
        break;
    }

    // EndPolling saves the user data store before the refresh shows the new binding.
    EndPolling();
    RefreshControllerInfoInUI();
  }


  //remove existing mappings, then create a new mapping based on pollInfo
  private void AssignElementToKeyboardMap(ControllerPollingInfo pollInfo, InputAction targetAction)
  {
    if(player.controllers.maps.GetMaps<KeyboardMap>(0)==null)
    {
      Debug.LogError("player.controllers is null");
    }
    foreach(KeyboardMap map in player.controllers.maps.GetMaps<KeyboardMap>(0))
    {
      Pole newAxisContribution = pollInfo.axisPole;
      RemoveExistingButtonAssignments(targetAction, map);
      if(pollInfo.elementType == ControllerElementType.Axis)
      {
        print("--------AXIS--------");
      }else if(pollInfo.elementType == ControllerElementType.Button)
      {
        print("--------BUTTON--------");
      }
      //if we're polling for a split axis
      if(isPollingNegativeSplitAxis)
      {
        // The negative half of a split axis gets a negative pole. Positive halves and plain
        // buttons are bound with a positive pole.
        if(map.CreateElementMap(targetAction.id, Pole.Negative, pollInfo.keyboardKey, ModifierKeyFlags.None))
        {
          print("mapping successful");
        }else
        {
          print("mapping failed");
        }
      }
      else if(isPollingPositiveSplitAxis){

        if(map.CreateElementMap(targetAction.id, Pole.Positive, pollInfo.keyboardKey, ModifierKeyFlags.None))
        {
          print("mapping successful");
        }else
        {
          print("mapping failed");
        }
      }
      else
      {
        if(map.CreateElementMap(targetAction.id, Pole.Positive, pollInfo.keyboardKey, ModifierKeyFlags.None))
        {
          print("mapping successful");
        }else
        {
          print("mapping failed");
        }
      }
      print("New Mapping: " + pollInfo.elementIdentifierName);
      return;
    }

  }

  private void AssignElementToJoystickMap(ControllerPollingInfo pollInfo, InputAction targetAction)
  {

    // Both button and axis bindings are cleared, because the polled joystick element may be either
    // kind. As with the keyboard, only the first map is changed.
    foreach(JoystickMap map in player.controllers.maps.GetMaps<JoystickMap>(joystick.id))
    {
      Pole newAxisContribution = pollInfo.axisPole;

      //first, remove existing controls from this map if needed
      RemoveExistingButtonAssignments(targetAction, map);
      RemoveExistingAxisAssignments(targetAction, map);
      if(pollInfo.elementType == ControllerElementType.Axis)
      {
        print("--------AXIS--------");
      }else if(pollInfo.elementType == ControllerElementType.Button)
      {
        print("--------BUTTON--------");
      }
      //now, we create a new map
      if(isPollingNegativeSplitAxis)
      {
        // The axis range follows the direction the element was pushed, so only that half of a
        // stick or trigger drives the action.
        if(map.CreateElementMap(targetAction.id, Pole.Negative, pollInfo.elementIdentifierId, pollInfo.elementType, (newAxisContribution == Pole.Positive ? AxisRange.Positive : AxisRange.Negative), false))
        {
          print("mapping successful");
        }else
        {
          print("mapping failed");
        }
      }
      else if(isPollingPositiveSplitAxis){

        if(map.CreateElementMap(targetAction.id, Pole.Positive, pollInfo.elementIdentifierId, pollInfo.elementType, (newAxisContribution == Pole.Positive ? AxisRange.Positive : AxisRange.Negative), false))
        {
          print("mapping successful");
        }else
        {
          print("mapping failed");
        }
      }
      else
      {
        if(map.CreateElementMap(targetAction.id, Pole.Positive, pollInfo.elementIdentifierId, pollInfo.elementType, ((newAxisContribution == Pole.Positive) ? AxisRange.Positive : AxisRange.Negative), false))
        {
          print("mapping successful");
        }else
        {
          print("mapping failed");
        }
      }
      print("New Mapping: " + pollInfo.elementIdentifierName);
      return;
    }
  }

  private void RemoveExistingButtonAssignments(InputAction targetAction, ControllerMap map)
  {
    print("Removing existing button assignments");
    DeleteExistingMapsForAction(map, map.GetButtonMapsWithAction(targetAction.id));
  }

  private void RemoveExistingAxisAssignments(InputAction targetAction, JoystickMap map)
  {
    print("Removing existing axis assignments");
    DeleteExistingMapsForAction(map, map.GetAxisMapsWithAction(targetAction.id));
  }

  private void DeleteExistingMapsForAction(ControllerMap map, ActionElementMap[] existing)
  {
    //if no existing maps, leave
    if(existing == null)
    {
      print("No existing element maps for this axis/button");
      print("------------");
      return;
    }

    print("existing maps: " + existing.Length);

    foreach(ActionElementMap elementMap in existing)
    {
      //actions that are bound as split axes
      if(elementMap.actionId == 0 || elementMap.actionId == 22 || elementMap.actionId == 63)
      {
        print("split axis");
        //remove negative element, or positive element
        if(isPollingNegativeSplitAxis && elementMap.axisContribution == Pole.Negative)
        {
          print("negative element map deleted - " + elementMap.elementIdentifierName);
          map.DeleteElementMap(elementMap.id);
        }
        else if(isPollingPositiveSplitAxis && elementMap.axisContribution == Pole.Positive)
        {
          print("positive element map deleted- " + elementMap.elementIdentifierName);
          map.DeleteElementMap(elementMap.id);
        }
        else if(!(isPollingNegativeSplitAxis || isPollingPositiveSplitAxis))
        {
          print(elementMap.elementIdentifierName);
          print("split element map deleted- " + elementMap.elementIdentifierName);
          map.DeleteElementMap(elementMap.id);
        }
        else
        {
          print("skipping a split axis");
        }
      }
      else
      {
        print("element map deleted- " + elementMap.elementIdentifierName);
        map.DeleteElementMap(elementMap.id);
      }
    }
  }

  //get the current action the user is trying to rebind
  private void GetCurrentActionMapping()
  {
    InputAction targetAction = Rewired.ReInput.mapping.GetAction(pollForAction);

    //if the action is null (i.e. we tried to reassign an invalid target), just end polling
    if(targetAction == null)
    {
      Debug.LogError("Invalid action!");
      EndPolling();
      return;
    }

    switch(controlType)
    {
      case(ControlType.KEYBOARD):
        foreach(KeyboardMap map in player.controllers.maps.GetMaps<KeyboardMap>(0))
        {
          if(targetAction.type == InputActionType.Button)
          {
            // Keyboard keys are stored as button maps, so both action types read button maps here.
            oldActionElementMap = map.GetButtonMapsWithAction(targetAction.id);
          }else if(targetAction.type == InputActionType.Axis)//this point shouldn't happen, but future proofing in case hardware has axes as keyboard input
          {
            oldActionElementMap = map.GetButtonMapsWithAction(targetAction.id);
          }
        }
        break;
      case(ControlType.JOYSTICK):
        //no joystick assigned to the player: nothing to store, and Poll ends the polling
        if(joystick == null)
          break;
        foreach(JoystickMap map in player.controllers.maps.GetMaps<JoystickMap>(joystick.id))
        {
          if(targetAction.type == InputActionType.Button)
          {
            oldActionElementMap = map.GetButtonMapsWithAction(targetAction.id);
          }else if(targetAction.type == InputActionType.Axis)
          {
            oldActionElementMap = map.GetAxisMapsWithAction(targetAction.id);
          }
        }
        break;
        default:
        Debug.LogError("unknown control type");
        break;
    }

  }

  //make the current controller revert to the way it was when it started polling
  void RevertCurrentActionMap()
  {
    //revert joystick maps (only a joystick assigned to the player has maps to revert)
    if(joystick != null)
      {
        foreach(JoystickMap map in player.controllers.maps.GetMaps<JoystickMap>(joystick.id))
        {
          if(oldActionElementMap!=null)
          {
            foreach(ActionElementMap elementMap in oldActionElementMap)
            {
              map.CreateElementMap(elementMap.id, Pole.Positive, elementMap.elementIdentifierId, elementMap.elementType, AxisRange.Full, false);
            }
          }
        }
      }
    //revert keyboard maps
    //we currently don't need to revert button maps as button maps are not split in any way.
      RefreshControllerInfoInUI();
  }

  //calling this function will begin accepting input, polling for one input, and then reassigning it to pollForAction
  public void OnPollForElementAssignment(Button button)
  {
    //if we are polling (i.e. we have already pressed a button on the controls panel)
    if(pollNow)
    {
      print("already polling for assignment. (Probably pressed the Submit button while trying to reassign)");
      return;
    }

    // enable or disable UI input controls
    ControlSchemeManager.EnableUIMap(false);
    GameEntryPoint.PanelManager.SetBackButtonActive(false);

    //show the timer of the pressed button
    timerImage = button.transform.Find("TimeoutDisplay").GetComponent<Image>();
    timerImage.fillAmount = 1;
    bool foundAction = false;
    string tempActionStringHolder = null;
    //begin polling specific action
    foreach(UIActionSet uiData in actionsUIData)
    {
      //find the UI element for the button that is pressed (button param passed a reference to the button)
      if(uiData.button == button)
      {
        //begin searcharoo for the action name so we can save it as pollForAction
        foundAction = true;
        tempActionStringHolder = uiData.actionName;
        //if the uiData is for a split axis, change a flag
        if(uiData.isNegativeSplitAxis)
        {
          isPollingNegativeSplitAxis = true;
        }
        else if(uiData.isPositiveSplitAxis)
        {
          isPollingPositiveSplitAxis = true;
        }
        uiData.buttonText.text = I2.Loc.ScriptLocalization.waiting;
        uiData.glyphImage.enabled = false;
        uiData.keyboardGlyph.SetActive(false);
      }
    }
    // A button not listed in actionsUIData starts no poll.
    if(!foundAction)
    {
      Debug.LogWarning("No action name found for button!");
      return;
    }


    pollForAction = tempActionStringHolder;
    pollNow = true;//set to true to poll

    //set the flag to skip a polling frame because the frame that we pass input will have random inputs present.
    skipFirstPollFrame = true;

    // Restarts the 5 s window for this poll.
    timePassedBeforeReverting = 0f;

    //overwrite the stored (to be modified) action element map so that we can revert
    GetCurrentActionMapping();
    print("Polling...");
  }

  //restore the default maps for the current control type
  public void RestoreDefaultControls()
  {
    // Loads the defaults for every player, but only for the control type shown on screen. The
    // result is then saved to the user data store when there is one.
    print("Beginning restore default controls...");
    IList<Player> allPlayers = ReInput.players.Players;
    for(int i = 0; i < allPlayers.Count; i++)
    {
      Player p = allPlayers[i];
      switch (controlType)
      {
        case (ControlType.KEYBOARD):
          p.controllers.maps.LoadDefaultMaps(ControllerType.Keyboard);
          print("Restore default controls for Keyboards");
          break;
        case (ControlType.JOYSTICK):
          p.controllers.maps.LoadDefaultMaps(ControllerType.Joystick);
          print("Restore default controls for Joysticks");
          break;
        default:
          Debug.LogError("unknown control type");
          break;
      }
    }
    RefreshControllerInfoInUI();
    if(ReInput.userDataStore!=null)
    {
      ReInput.userDataStore.Save();
    }
  }

  /// <summary>
  /// There are only two types and no wrap-around, so this only ever moves from joystick to
  /// keyboard. It does nothing while no joystick is connected.
  /// </summary>
  public void PreviousControlType()
  {
    if(joystickCount > 0)
    {
      switch(controlType)
      {
        case(ControlType.KEYBOARD):
          break;
        case(ControlType.JOYSTICK):
          controlType = ControlType.KEYBOARD;
          break;
        default:
          Debug.LogError("unknown control type");
          break;
      }
      RefreshControllerInfoInUI();
    }
  }

  /// <summary>
  /// Only moves from keyboard to joystick, and only while a joystick is connected.
  /// </summary>
  public void NextControlType()
  {
    if(joystickCount > 0)
    {
      switch(controlType)
      {
        case(ControlType.KEYBOARD):
          controlType = ControlType.JOYSTICK;
          break;
        case(ControlType.JOYSTICK):
          break;
        default:
          Debug.LogError("unknown control type");
          break;
      }
      RefreshControllerInfoInUI();
    }
  }

  //erase the UI text for all the current buttons on the remapping UI
  private void Clear()
  {
    foreach(UIActionSet actionSet in actionsUIData)
    {
      actionSet.buttonText.text = "";
    }
    EndPolling();
  }

  //stop reading polling, clear data, save whatever
  void EndPolling()
  {
    pollNow=false;
    oldActionElementMap = null; //clear our pollInfo
    if(timerImage != null)
    {
      timerImage.fillAmount = 0;
    }

    // disable or enable UI input controls
    ControlSchemeManager.EnableUIMap(true);
    GameEntryPoint.PanelManager.SetBackButtonActive(true);
    isPollingNegativeSplitAxis = false;
    isPollingPositiveSplitAxis = false;

    if(ReInput.userDataStore != null) { ReInput.userDataStore.Save(); }
    print("end polling");
  }

  /// <summary>
  /// ReInput's events are static and would keep calling this object after it is destroyed.
  /// </summary>
  private void OnDestroy()
  {
    // stop listening for controller connection changes
    ReInput.ControllerConnectedEvent -= JoystickConnected;
    ReInput.ControllerDisconnectedEvent -= JoystickDisconnected;
  }
}
