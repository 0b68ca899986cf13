// Stand-in for Rewired (input devices): controllers keep the value of each element per frame, for reading and polling.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Rewired
{
    public enum ControllerType
    {
        Keyboard,
        Mouse,
        Joystick
    }

    public enum ControllerElementType
    {
        Axis,
        Button
    }

    public enum InputActionType
    {
        Axis,
        Button
    }

    public enum Pole
    {
        Positive,
        Negative
    }

    public enum AxisRange
    {
        Full,
        Positive,
        Negative
    }

    [Flags]
    public enum ModifierKeyFlags
    {
        None = 0
    }

    public interface IControllerTemplate
    {
    }

    public interface IControllerTemplateAxis
    {
    }

    public abstract class Controller
    {
        private sealed class ElementState
        {
            public float previous;
            public float value;
            public int frame;
        }

        private readonly SortedDictionary<int, ElementState> elements = new SortedDictionary<int, ElementState>();

        public int id { get; private set; }
        public string name { get; private set; }
        public string hardwareName { get; private set; }
        public ControllerType type { get; private set; }

        protected Controller(int id, string name, ControllerType type)
        {
            this.id = id;
            this.name = name;
            hardwareName = name;
            this.type = type;
        }

        internal abstract bool IsElement(int elementIdentifierId);
        internal abstract string ElementName(int elementIdentifierId);
        internal abstract ControllerElementType ElementType(int elementIdentifierId);

        // A value set between frames counts from the next frame on.
        internal void SetElement(int elementIdentifierId, float value)
        {
            if (!IsElement(elementIdentifierId))
            {
                throw new ArgumentException(name + " has no element " + elementIdentifierId);
            }
            ElementState state;
            if (!elements.TryGetValue(elementIdentifierId, out state))
            {
                state = new ElementState();
                elements[elementIdentifierId] = state;
            }
            int frame = Time.frameCount;
            state.previous = ValueAt(elementIdentifierId, frame);
            state.value = value;
            state.frame = frame + 1;
        }

        internal float ValueAt(int elementIdentifierId, int frame)
        {
            ElementState state;
            if (!elements.TryGetValue(elementIdentifierId, out state))
            {
                return 0f;
            }
            return frame >= state.frame ? state.value : state.previous;
        }

        protected ControllerPollingInfo PollForFirstDown()
        {
            int frame = Time.frameCount;
            foreach (int element in elements.Keys)
            {
                float value = ValueAt(element, frame);
                if (Math.Abs(value) >= 0.5f && Math.Abs(ValueAt(element, frame - 1)) < 0.5f)
                {
                    return new ControllerPollingInfo(this, element, value < 0f ? Pole.Negative : Pole.Positive);
                }
            }
            return new ControllerPollingInfo();
        }
    }

    public sealed class Keyboard : Controller
    {
        internal Keyboard() : base(0, "Keyboard", ControllerType.Keyboard)
        {
        }

        public ControllerPollingInfo PollForFirstKeyDown()
        {
            return PollForFirstDown();
        }

        internal override bool IsElement(int elementIdentifierId)
        {
            return elementIdentifierId != (int)KeyCode.None && Enum.IsDefined(typeof(KeyCode), elementIdentifierId);
        }

        internal override string ElementName(int elementIdentifierId)
        {
            return ((KeyCode)elementIdentifierId).ToString();
        }

        internal override ControllerElementType ElementType(int elementIdentifierId)
        {
            return ControllerElementType.Button;
        }
    }

    public sealed class Joystick : Controller
    {
        private readonly List<ReInput.ElementData> template;
        private float leftMotor;
        private float rightMotor;

        public Guid hardwareTypeGuid { get; private set; }
        /// <summary>
        /// Always true in this stub, whereas Rewired reports whether the connected device can
        /// vibrate.
        /// </summary>
        public bool supportsVibration { get { return true; } }

        internal Joystick(int id, ReInput.JoystickData data) : base(id, data.name, ControllerType.Joystick)
        {
            template = data.elements;
            hardwareTypeGuid = string.IsNullOrEmpty(data.hardwareTypeGuid) ? Guid.Empty : new Guid(data.hardwareTypeGuid);
        }

        /// <summary>
        /// The clamped levels are only stored in fields and never reach a device, whereas Rewired
        /// drives the controller's motors with them.
        /// </summary>
        public void SetVibration(float leftMotorLevel, float rightMotorLevel)
        {
            leftMotor = Mathf.Clamp01(leftMotorLevel);
            rightMotor = Mathf.Clamp01(rightMotorLevel);
        }

        /// <summary>
        /// Only zeroes the stored levels; Rewired would stop the device's motors.
        /// </summary>
        public void StopVibration()
        {
            leftMotor = rightMotor = 0f;
        }

        public ControllerPollingInfo PollForFirstElementDown()
        {
            return PollForFirstDown();
        }

        internal int ElementId(string elementName)
        {
            ReInput.ElementData element = template.FirstOrDefault(e => e.name == elementName);
            return element == null ? -1 : element.id;
        }

        internal override bool IsElement(int elementIdentifierId)
        {
            return template.Any(e => e.id == elementIdentifierId);
        }

        internal override string ElementName(int elementIdentifierId)
        {
            return template.First(e => e.id == elementIdentifierId).name;
        }

        internal override ControllerElementType ElementType(int elementIdentifierId)
        {
            return template.First(e => e.id == elementIdentifierId).type;
        }
    }

    public struct ControllerPollingInfo
    {
        public bool success { get; private set; }
        public ControllerType controllerType { get; private set; }
        public int controllerId { get; private set; }
        public int elementIdentifierId { get; private set; }
        public string elementIdentifierName { get; private set; }
        public ControllerElementType elementType { get; private set; }
        public Pole axisPole { get; private set; }
        public KeyCode keyboardKey { get; private set; }

        internal ControllerPollingInfo(Controller controller, int elementIdentifierId, Pole axisPole) : this()
        {
            success = true;
            controllerType = controller.type;
            controllerId = controller.id;
            this.elementIdentifierId = elementIdentifierId;
            elementIdentifierName = controller.ElementName(elementIdentifierId);
            elementType = controller.ElementType(elementIdentifierId);
            this.axisPole = axisPole;
            keyboardKey = controller.type == ControllerType.Keyboard ? (KeyCode)elementIdentifierId : KeyCode.None;
        }
    }

    public class ControllerStatusChangedEventArgs : EventArgs
    {
        public string name { get; private set; }
        public int controllerId { get; private set; }
        public ControllerType controllerType { get; private set; }

        public ControllerStatusChangedEventArgs(string name, int controllerId, ControllerType controllerType)
        {
            this.name = name;
            this.controllerId = controllerId;
            this.controllerType = controllerType;
        }
    }
}
