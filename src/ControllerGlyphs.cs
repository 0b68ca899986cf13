using System;
using Rewired;
using UnityEngine;

/// <summary>
/// Button glyphs per controller type, found by the joystick's hardware type GUID and the
/// element's identifier id. A missing controller or element gives null.
/// </summary>
public class ControllerGlyphs : MonoBehaviour
{
    [SerializeField]
    private ControllerEntry[] controllers;

    public Sprite GetGlyph(Guid joystickGuid, int elementIdentifierId, AxisRange axisRange)
    {
        if (controllers == null)
        {
            return null;
        }

        foreach (ControllerEntry controller in controllers)
        {
            Guid guid;
            if (controller == null || !Guid.TryParse(controller.joystickGuid, out guid) || guid != joystickGuid || controller.glyphs == null)
            {
                continue;
            }

            foreach (GlyphEntry entry in controller.glyphs)
            {
                if (entry != null && entry.elementIdentifierId == elementIdentifierId)
                {
                    return entry.GetGlyph(axisRange);
                }
            }
        }
        return null;
    }

    [Serializable]
    public class ControllerEntry
    {
        public string name;
        public string joystickGuid;
        public GlyphEntry[] glyphs;
    }

    [Serializable]
    public class GlyphEntry
    {
        public int elementIdentifierId;
        public Sprite glyph;
        public Sprite glyphPositive;
        public Sprite glyphNegative;

        // An axis half without its own glyph falls back to the whole element's glyph.
        public Sprite GetGlyph(AxisRange axisRange)
        {
            switch (axisRange)
            {
                case AxisRange.Positive:
                    return glyphPositive != null ? glyphPositive : glyph;
                case AxisRange.Negative:
                    return glyphNegative != null ? glyphNegative : glyph;
                default:
                    return glyph;
            }
        }
    }
}
