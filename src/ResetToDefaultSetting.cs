/*
 * On submit, after the base handling, it resets every SettingsSelectable under this button's
 * parent to its default.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ResetToDefaultSetting : CustomButton
{
    public override void OnSubmit(BaseEventData eventData)
	{
        base.OnSubmit(eventData);

		foreach (SettingsSelectable settingsSelectable in gameObject.transform.parent.GetComponentsInChildren<SettingsSelectable>())
		{
            settingsSelectable.ResetToDefault();
		}
    }
}
