/*
 * Shows the input bound to one named Rewired action for player 0, either as a joystick glyph
 * sprite or as the keyboard key name drawn over a keyboard background image. OnEnable caches the
 * child UI components, fetches the player and refreshes once. Update then refreshes every frame
 * while the main menu scene is active or while the event status is anything other than UNDERWAY.
 * UpdateGlyph chooses the active controller and resolves the action, then SetupGlpyh finds the
 * bound element, optionally by axis side, and switches which of the image and text are enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Rewired;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class ControllerButtonDisplay : MonoBehaviour 
{
	/// <summary>
	/// Chooses which side of an axis-bound action to show; NONE takes whatever element the action
	/// maps to first.
	/// </summary>
	public enum AxisPolarity 
	{
		NONE,
		NEGATIVE,
		POSITIVE
	}

	private Image displayImage;
	private Text displayText;
    private Image keyboardImage;

	public string RewiredActionName;
	public AxisPolarity axisPolarity;

	Controller currentControllerGlyphType;
	public ControllerGlyphs controllerGlyphs;
	Controller activeController;
	Player player;

	void OnEnable()
	{
		// Requires children named exactly "ControllerImage" and "KeyboardDisplay"; if either is
		// missing, Find returns null and GetComponent throws.
		displayImage = transform.Find("ControllerImage").GetComponent<Image>();
		displayText = GetComponentInChildren<Text>();
        keyboardImage = transform.Find("KeyboardDisplay").GetComponent<Image>();
		// The player must be set before UpdateGlyph, which dereferences player.controllers without
		// a null check.
		CheckPlayerInitialized();
		UpdateGlyph();
	}

    void Update()
    {
        // The build index is compared against the Scenes constant, so renumbering scenes in the
        // build settings changes when refreshing happens.
        if(SceneManager.GetActiveScene().buildIndex == Scenes.MAIN_MENU ||
               GameEntryPoint.EventManager.status != EventStatusEnums.EventStatus.UNDERWAY)
        {
            UpdateGlyph();
        }
    }

	void CheckPlayerInitialized()
	{
		if(player == null)
			player = ReInput.players.GetPlayer (0);
	}

	void UpdateGlyph()
	{

        //Get the currently active controller, if one is not found, just grab the keyboard
        if(player.controllers.joystickCount >= 1)
        {
            // Before any input arrives this can be null, so the keyboard is used instead; a mouse
            // can also be returned, and SetupGlpyh ignores any type that is not Joystick or
            // Keyboard.
            activeController = player.controllers.GetLastActiveController();

            if(activeController == null)
                activeController = player.controllers.Keyboard;
        }
        else
        {
            activeController = player.controllers.Keyboard;
        }

		// With an empty action name this logs an error on every refresh, which can mean every
		// frame.
		if (!string.IsNullOrEmpty(RewiredActionName))
		{
			var action = ReInput.mapping.GetAction(RewiredActionName);
            // An unknown action name yields null and the display is left as it was.
            if (action != null)
            { 
				SetupGlpyh (player, activeController, action);
				currentControllerGlyphType = activeController;
			}
		}
		else
		{
			Debug.LogError("No action specified in ControllerButtonDisplay", gameObject);
		}
	}

	void SetupGlpyh(Player p, Controller controller, InputAction action)
	{
		if(p == null || controller == null || action == null) 
		{
			return;
		}

        //Look for the first element the current action is bound to
        ActionElementMap elementMap;
		// This first match stays in place for NEGATIVE and POSITIVE when no element has the
		// requested pole.
		elementMap = p.controllers.maps.GetFirstElementMapWithAction(controller, action.id, true);

        //Check for any elements associated with an axis
        List<ActionElementMap> axisElementMaps = new List<ActionElementMap>();
        switch(axisPolarity)
        {
            case AxisPolarity.NONE:
                elementMap = p.controllers.maps.GetFirstElementMapWithAction(controller, action.id, true);
                break;
            case AxisPolarity.NEGATIVE:
                p.controllers.maps.GetElementMapsWithAction(controller, action.id, true, axisElementMaps);
                // The loop keeps the last matching map, so with two negative bindings the later
                // one in the list is shown.
                foreach(ActionElementMap aem in axisElementMaps)
                {
                    if(aem.axisContribution == Pole.Negative)
                        elementMap = aem;
                }
                break;
            case AxisPolarity.POSITIVE:
                p.controllers.maps.GetElementMapsWithAction(controller, action.id, true, axisElementMaps);
                foreach(ActionElementMap aem in axisElementMaps)
                {
                    if(aem.axisContribution == Pole.Positive)
                        elementMap = aem;
                }
                break;
        }

        //No element was found, leave
        if (elementMap == null)
        {
            // Returning here leaves the previously shown glyph or key visible.
            return;
        }

		//If it's a joystick being used, get controller glpyh
		if(controller.type == ControllerType.Joystick) 
		{
			displayText.enabled = false;
			// The glyph is chosen by hardware type, element id and axis range, so the same button
			// can map to different sprites on different pads.
			var icon = controllerGlyphs.GetGlyph((controller as Joystick).hardwareTypeGuid, elementMap.elementIdentifierId, elementMap.axisRange);

			if(icon == null) 
			{
				// The text is already hidden at this point, so a missing glyph leaves the old
				// sprite showing, or nothing if the image was disabled.
				return;
			}

            displayImage.sprite = icon;
            displayImage.enabled = true;
            keyboardImage.enabled = false;

            
        }
		else if(controller.type == ControllerType.Keyboard) 
		{
			displayImage.enabled = false;

			//If nothing is bound, leave
			if(elementMap.keyCode == KeyCode.None)
			{
				return;
			}
			else
			{
				// This shows the raw KeyCode enum name, for example "Space" or "LeftShift", and it
				// is not localized.
				displayText.text = elementMap.keyCode.ToString();
				displayText.enabled = true;
                keyboardImage.enabled = true;
			}
		}
    }
}
