/*
 * Serves fixed UI colours by name from a static table that is filled on the first lookup, so
 * callers never parse hex strings themselves.
 */
using System.Collections;
using UnityEngine;

public class ColorsConstants
{
    public enum HueColorNames
    {
        Selected_Color,
        DeSelected_Color,
        Disabled_Color,
        Black_Color,
        Invisible_Color
    }

    static Hashtable hueColourValues;
    /// <summary>
    /// CheckInitColors adds every enum value, so the cast always finds a boxed Color to unbox.
    /// </summary>
    public static Color HueColourValue(HueColorNames color)
    {
        CheckInitColors();
        return (Color)hueColourValues[color];
    }

    static void CheckInitColors()
    {
        if (hueColourValues == null)
        {
            hueColourValues = new Hashtable();

            ColorUtility.TryParseHtmlString("#FF9500", out Color hueYellowNormalValue);
            hueColourValues.Add(HueColorNames.Selected_Color, hueYellowNormalValue);

            // A six-digit hex string parses with alpha 1, so DeSelected_Color and Black_Color come
            // out as the same opaque black. The later entries differ only in the alpha set
            // afterwards: 0.5 for Disabled_Color and 0 for Invisible_Color.
            ColorUtility.TryParseHtmlString("#000000", out Color hueWhiteAlpha50Value);
            hueColourValues.Add(HueColorNames.DeSelected_Color, hueWhiteAlpha50Value);

            ColorUtility.TryParseHtmlString("#000000", out Color hueGreyValue);
            hueGreyValue.a = 0.5f;
            hueColourValues.Add(HueColorNames.Disabled_Color, hueGreyValue);

            ColorUtility.TryParseHtmlString("#000000", out Color hueBlackValue);
            hueBlackValue.a = 1;
            hueColourValues.Add(HueColorNames.Black_Color, hueBlackValue);

            ColorUtility.TryParseHtmlString("#000000", out Color hueInvisibleValue);
            hueInvisibleValue.a = 0;
            hueColourValues.Add(HueColorNames.Invisible_Color, hueInvisibleValue);
        }
    }
}
