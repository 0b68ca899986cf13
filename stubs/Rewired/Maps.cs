// Stand-in for Rewired (input devices): the action table, controller maps and their element maps.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Rewired
{
    public class InputAction
    {
        public int id { get; private set; }
        public string name { get; private set; }
        public InputActionType type { get; private set; }

        internal InputAction(int id, string name, InputActionType type)
        {
            this.id = id;
            this.name = name;
            this.type = type;
        }
    }

    public class ActionElementMap
    {
        private static int nextId;

        public int id { get; private set; }
        public int actionId { get; private set; }
        public ControllerElementType elementType { get; private set; }
        public int elementIdentifierId { get; private set; }
        public string elementIdentifierName { get; private set; }
        public Pole axisContribution { get; private set; }
        public AxisRange axisRange { get; private set; }
        public bool invert { get; private set; }
        public KeyCode keyCode { get; private set; }
        public KeyCode keyboardKeyCode { get { return keyCode; } }

        internal ActionElementMap(Controller controller, int actionId, Pole axisContribution, int elementIdentifierId,
            ControllerElementType elementType, AxisRange axisRange, bool invert)
        {
            id = ++nextId;
            this.actionId = actionId;
            this.axisContribution = axisContribution;
            this.elementIdentifierId = elementIdentifierId;
            this.elementType = elementType;
            this.axisRange = axisRange;
            this.invert = invert;
            elementIdentifierName = controller.ElementName(elementIdentifierId);
            keyCode = controller.type == ControllerType.Keyboard ? (KeyCode)elementIdentifierId : KeyCode.None;
        }

        // The signed share of the action's value that this element gives.
        internal float Contribution(float raw)
        {
            float sign = axisContribution == Pole.Negative ? -1f : 1f;
            if (elementType == ControllerElementType.Button)
            {
                return Math.Abs(raw) >= 0.5f ? sign : 0f;
            }
            if (invert)
            {
                raw = -raw;
            }
            if (axisRange == AxisRange.Positive)
            {
                raw = Math.Max(raw, 0f);
            }
            else if (axisRange == AxisRange.Negative)
            {
                raw = -Math.Min(raw, 0f);
            }
            return raw * sign;
        }
    }

    public abstract class ControllerMap
    {
        private static int nextId;
        internal readonly List<ActionElementMap> elementMaps = new List<ActionElementMap>();
        internal Controller controller;

        public int id { get; private set; }
        public int categoryId { get; private set; }
        public int layoutId { get; private set; }
        public int controllerId { get { return controller.id; } }
        public ControllerType controllerType { get { return controller.type; } }
        public bool enabled { get; set; }

        public IEnumerable<ActionElementMap> AllMaps { get { return elementMaps.AsReadOnly(); } }

        internal static ControllerMap Create(Controller controller, int categoryId, int layoutId)
        {
            ControllerMap map = controller.type == ControllerType.Keyboard ? new KeyboardMap() : new JoystickMap();
            map.id = ++nextId;
            map.controller = controller;
            map.categoryId = categoryId;
            map.layoutId = layoutId;
            return map;
        }

        public ActionElementMap[] GetButtonMapsWithAction(int actionId)
        {
            return elementMaps.Where(a => a.actionId == actionId && a.elementType == ControllerElementType.Button).ToArray();
        }

        public ActionElementMap[] GetAxisMapsWithAction(int actionId)
        {
            return elementMaps.Where(a => a.actionId == actionId && a.elementType == ControllerElementType.Axis).ToArray();
        }

        public bool DeleteElementMap(int elementMapId)
        {
            return elementMaps.RemoveAll(a => a.id == elementMapId) > 0;
        }

        internal bool Add(int actionId, Pole axisContribution, int elementIdentifierId, ControllerElementType elementType, AxisRange axisRange, bool invert)
        {
            if (ReInput.mapping.GetAction(actionId) == null || !controller.IsElement(elementIdentifierId)
                || controller.ElementType(elementIdentifierId) != elementType)
            {
                return false;
            }
            elementMaps.Add(new ActionElementMap(controller, actionId, axisContribution, elementIdentifierId, elementType, axisRange, invert));
            return true;
        }

        // A default binding is "[+|-]element": a key name or a joystick element name, the sign giving the pole.
        internal void AddDefault(int actionId, string binding)
        {
            Pole pole = binding.StartsWith("-") ? Pole.Negative : Pole.Positive;
            string element = binding.TrimStart('+', '-');
            int elementId = controller.type == ControllerType.Keyboard ? (int)Enum.Parse(typeof(KeyCode), element)
                : ((Joystick)controller).ElementId(element);
            if (elementId < 0 || !controller.IsElement(elementId))
            {
                throw new FormatException("Rewired: unknown element '" + binding + "' for " + controller.name);
            }
            Add(actionId, pole, elementId, controller.ElementType(elementId), AxisRange.Full, false);
        }
    }

    public sealed class KeyboardMap : ControllerMap
    {
        /// <summary>
        /// The modifierKeyFlags argument is ignored here, so the element map is bound to the bare
        /// key. In Rewired a keyboard map can require modifier keys to be held with the key.
        /// </summary>
        public bool CreateElementMap(int actionId, Pole axisContribution, KeyCode keyCode, ModifierKeyFlags modifierKeyFlags)
        {
            return Add(actionId, axisContribution, (int)keyCode, ControllerElementType.Button, AxisRange.Full, false);
        }
    }

    public sealed class JoystickMap : ControllerMap
    {
        public bool CreateElementMap(int actionId, Pole axisContribution, int elementIdentifierId, ControllerElementType elementType, AxisRange axisRange, bool invert)
        {
            return Add(actionId, axisContribution, elementIdentifierId, elementType, axisRange, invert);
        }
    }
}
