// Stand-in for Rewired (input devices); the one extra call ReInput.SetInput(controllerType, controllerId, elementIdentifierId, value) presses keys/buttons and moves axes (keyboard element id = (int)KeyCode; joystick ids are in Resources/Rewired/Actions.json; element -1 with 1/0 connects/disconnects a joystick).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Rewired.Data;
using UnityEngine;

namespace Rewired
{
    public static class ReInput
    {
        public static event Action<ControllerStatusChangedEventArgs> ControllerConnectedEvent;
        public static event Action<ControllerStatusChangedEventArgs> ControllerDisconnectedEvent;

        private static PlayerHelper playerHelper;
        private static ControllerHelper controllerHelper;
        private static MappingHelper mappingHelper;
        internal static UserDataStore dataStore;
        internal static SetupData setup;
        internal static Controller lastActiveController;

        public static PlayerHelper players { get { Ensure(); return playerHelper; } }
        public static ControllerHelper controllers { get { Ensure(); return controllerHelper; } }
        public static MappingHelper mapping { get { Ensure(); return mappingHelper; } }
        public static UserDataStore userDataStore { get { Ensure(); return dataStore; } }

        public static void SetInput(ControllerType controllerType, int controllerId, int elementIdentifierId, float value)
        {
            Ensure();
            if (controllerType == ControllerType.Joystick && elementIdentifierId == -1)
            {
                if (value != 0f)
                {
                    ConnectJoystick(controllerId);
                }
                else
                {
                    DisconnectJoystick(controllerId);
                }
                return;
            }
            Controller controller = controllerType == ControllerType.Keyboard ? controllerHelper.keyboard
                : controllerHelper.joysticks.FirstOrDefault(j => j.id == controllerId);
            if (controller == null)
            {
                throw new ArgumentException("No connected " + controllerType + " with id " + controllerId);
            }
            controller.SetElement(elementIdentifierId, value);
            if (value != 0f)
            {
                lastActiveController = controller;
            }
        }

        static ReInput()
        {
            EngineHost.Resetting += () => setup = null;
        }

        // Built on first use, and again after an engine reset (so the saved maps of the new PlayerPrefs load).
        private static void Ensure()
        {
            if (setup == null)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Rewired reads its actions, players and joystick layout from the Rewired Input Manager in
        /// the scene, but this stub reads them from a Resources JSON file; if that file is missing,
        /// it logs an error and goes on with no players and no actions.
        /// </summary>
        private static void Initialize()
        {
            TextAsset asset = Resources.Load<TextAsset>("Rewired/Actions");
            if (asset == null)
            {
                Debug.LogError("Rewired: Resources/Rewired/Actions.json is missing");
                setup = new SetupData();
            }
            else
            {
                setup = JsonConvert.DeserializeObject<SetupData>(asset.text);
            }
            lastActiveController = null;
            mappingHelper = new MappingHelper(setup.actions.Select(a => new InputAction(a.id, a.name,
                (InputActionType)Enum.Parse(typeof(InputActionType), a.type))).ToList());
            controllerHelper = new ControllerHelper();
            dataStore = new UserDataStore();
            playerHelper = new PlayerHelper();
            for (int i = 0; i < setup.players.Count; i++)
            {
                Player player = new Player(i, setup.players[i]);
                playerHelper.list.Add(player);
                player.controllers.AddController(controllerHelper.keyboard);
            }
        }

        private static void ConnectJoystick(int joystickId)
        {
            if (controllerHelper.joysticks.Any(j => j.id == joystickId))
            {
                return;
            }
            Joystick joystick = new Joystick(joystickId, setup.joystick);
            controllerHelper.joysticks.Add(joystick);
            if (playerHelper.list.Count > 0)
            {
                playerHelper.list[0].controllers.AddController(joystick);
            }
            ControllerConnectedEvent?.Invoke(new ControllerStatusChangedEventArgs(joystick.name, joystick.id, ControllerType.Joystick));
        }

        private static void DisconnectJoystick(int joystickId)
        {
            Joystick joystick = controllerHelper.joysticks.FirstOrDefault(j => j.id == joystickId);
            if (joystick == null)
            {
                return;
            }
            controllerHelper.joysticks.Remove(joystick);
            foreach (Player player in playerHelper.list)
            {
                player.controllers.RemoveController(joystick);
            }
            if (lastActiveController == joystick)
            {
                lastActiveController = null;
            }
            ControllerDisconnectedEvent?.Invoke(new ControllerStatusChangedEventArgs(joystick.name, joystick.id, ControllerType.Joystick));
        }

        public sealed class PlayerHelper
        {
            internal readonly List<Player> list = new List<Player>();

            public IList<Player> Players { get { return list.AsReadOnly(); } }

            public Player GetPlayer(int playerId)
            {
                return list.FirstOrDefault(p => p.id == playerId);
            }
        }

        public sealed class ControllerHelper
        {
            internal readonly Keyboard keyboard = new Keyboard();
            internal readonly List<Joystick> joysticks = new List<Joystick>();

            public int joystickCount { get { return joysticks.Count; } }

            public IList<Joystick> Joysticks { get { return joysticks.AsReadOnly(); } }

            public bool IsControllerAssigned(ControllerType controllerType, Controller controller)
            {
                return controller != null && controller.type == controllerType
                    && playerHelper.list.Any(p => p.controllers.Has(controller));
            }
        }

        public sealed class MappingHelper
        {
            internal readonly List<InputAction> actions;

            internal MappingHelper(List<InputAction> actions)
            {
                this.actions = actions;
            }

            public InputAction GetAction(int actionId)
            {
                return actions.FirstOrDefault(a => a.id == actionId);
            }

            public InputAction GetAction(string actionName)
            {
                return actions.FirstOrDefault(a => a.name == actionName);
            }
        }

        internal sealed class SetupData
        {
            public List<string> players = new List<string>();
            public List<CategoryData> categories = new List<CategoryData>();
            public JoystickData joystick = new JoystickData();
            public List<ActionData> actions = new List<ActionData>();
        }

        internal sealed class CategoryData
        {
            public int id;
            public string name;
            public bool enabled;
        }

        internal sealed class JoystickData
        {
            public string name;
            public string hardwareTypeGuid;
            public List<ElementData> elements = new List<ElementData>();
        }

        internal sealed class ElementData
        {
            public int id;
            public string name;
            public ControllerElementType type;
        }

        internal sealed class ActionData
        {
            public int id;
            public string name;
            public string type;
            public int category;
            public List<string> keyboard = new List<string>();
            public List<string> joystick = new List<string>();
        }
    }
}
