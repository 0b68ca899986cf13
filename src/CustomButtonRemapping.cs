/*
 * A CustomButton for input remapping rows that recolors four extra child graphics with the on and
 * off text colors when selected and deselected.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CustomButtonRemapping : CustomButton
{
    Text KeyboardText;
    Image glyphImage;
    Image keyboardGlyph, timeoutImage;

    protected override void AssignProperties()
    {
        base.AssignProperties();
        // Children are looked up by these exact names under this button, so they must exist in the
        // hierarchy under those names.
        KeyboardText = transform.Find("KeyboardDisplay" + "/" + "KeyCode").GetComponent<Text>();
        keyboardGlyph = transform.Find("KeyboardDisplay").GetComponent<Image>();
        timeoutImage = transform.Find("TimeoutDisplay").GetComponent<Image>();
        glyphImage = transform.Find("Glyph").GetComponent<Image>();
        // Only the glyph gets the off color here; the other three take a color on the first select
        // or deselect.
        glyphImage.color = offTextColor;
    }

    public override void OnSelect(BaseEventData eventData)
    {
        base.OnSelect(eventData);
        keyboardGlyph.color = KeyboardText.color = glyphImage.color = timeoutImage.color = onTextColor;

    }

    public override void OnDeselect(BaseEventData eventData)
    {
        base.OnDeselect(eventData);
        keyboardGlyph.color = KeyboardText.color = glyphImage.color = timeoutImage.color = offTextColor;

    }


}
