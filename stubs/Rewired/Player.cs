// Stand-in for Rewired (input devices): a player reads its actions through the enabled maps of its controllers.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Rewired
{
    public class Player
    {
        private const float ButtonThreshold = 0.5f;
        /// <summary>
        /// The repeat delay and rate are fixed for every action here. Rewired takes them from the
        /// input behavior assigned to the action.
        /// </summary>
        private const float RepeatDelay = 0.5f;
        private const float RepeatRate = 10f;

        private readonly Dictionary<int, float> pressTimes = new Dictionary<int, float>();

        public int id { get; private set; }
        public string name { get; private set; }
        public ControllerHelper controllers { get; private set; }

        internal Player(int id, string name)
        {
            this.id = id;
            this.name = name;
            controllers = new ControllerHelper(this);
        }

        /// <summary>
        /// GetAxis returns exactly what GetAxisRaw would for the same action. Rewired applies the
        /// action's input behavior to GetAxis, such as sensitivity and simulated gravity for
        /// digital axes, and leaves GetAxisRaw unprocessed.
        /// </summary>
        public float GetAxis(int actionId)
        {
            return Value(actionId, Time.frameCount);
        }

        public float GetAxisRaw(string actionName)
        {
            return Value(ActionId(actionName), Time.frameCount);
        }

        public bool GetButton(string actionName)
        {
            return Value(ActionId(actionName), Time.frameCount) >= ButtonThreshold;
        }

        public bool GetButtonDown(int actionId)
        {
            return Down(actionId, 1f);
        }

        public bool GetButtonDown(string actionName)
        {
            return Down(ActionId(actionName), 1f);
        }

        public bool GetNegativeButtonDown(int actionId)
        {
            return Down(actionId, -1f);
        }

        public bool GetButtonRepeating(int actionId)
        {
            return Repeating(actionId, 1f);
        }

        public bool GetNegativeButtonRepeating(int actionId)
        {
            return Repeating(actionId, -1f);
        }

        public bool GetAnyButton()
        {
            int frame = Time.frameCount;
            return ReInput.mapping.actions.Any(a => Value(a.id, frame) >= ButtonThreshold);
        }

        public bool GetAnyButtonDown()
        {
            return ReInput.mapping.actions.Any(a => Down(a.id, 1f));
        }

        private static int ActionId(string actionName)
        {
            InputAction action = ReInput.mapping.GetAction(actionName);
            return action == null ? -1 : action.id;
        }

        private bool Down(int actionId, float sign)
        {
            int frame = Time.frameCount;
            return Value(actionId, frame) * sign >= ButtonThreshold && Value(actionId, frame - 1) * sign < ButtonThreshold;
        }

        // True on the press, then after RepeatDelay seconds RepeatRate times a second while held.
        private bool Repeating(int actionId, float sign)
        {
            int key = actionId * 2 + (sign < 0f ? 1 : 0);
            float now = Time.unscaledTime;
            if (Value(actionId, Time.frameCount) * sign < ButtonThreshold)
            {
                pressTimes.Remove(key);
                return false;
            }
            if (Down(actionId, sign))
            {
                pressTimes[key] = now;
                return true;
            }
            float pressTime;
            if (!pressTimes.TryGetValue(key, out pressTime))
            {
                pressTimes[key] = now;
                return false;
            }
            float held = now - pressTime - RepeatDelay;
            float heldBefore = held - Time.unscaledDeltaTime;
            if (held < 0f)
            {
                return false;
            }
            return heldBefore < 0f || Mathf.FloorToInt(held * RepeatRate) != Mathf.FloorToInt(heldBefore * RepeatRate);
        }

        // The strongest contribution of all enabled element maps bound to the action.
        internal float Value(int actionId, int frame)
        {
            float value = 0f;
            foreach (ControllerMap map in controllers.maps.all)
            {
                if (!map.enabled)
                {
                    continue;
                }
                foreach (ActionElementMap aem in map.elementMaps)
                {
                    if (aem.actionId != actionId)
                    {
                        continue;
                    }
                    float contribution = aem.Contribution(map.controller.ValueAt(aem.elementIdentifierId, frame));
                    if (Math.Abs(contribution) > Math.Abs(value))
                    {
                        value = contribution;
                    }
                }
            }
            return value;
        }

        public sealed class ControllerHelper
        {
            private readonly Player player;
            private readonly List<Controller> assigned = new List<Controller>();

            public MapHelper maps { get; private set; }

            internal ControllerHelper(Player player)
            {
                this.player = player;
                maps = new MapHelper(player);
            }

            public int joystickCount { get { return assigned.Count(c => c.type == ControllerType.Joystick); } }

            public IList<Joystick> Joysticks { get { return assigned.OfType<Joystick>().ToList().AsReadOnly(); } }

            public Keyboard Keyboard { get { return assigned.OfType<Keyboard>().FirstOrDefault(); } }

            public Controller GetLastActiveController()
            {
                Controller last = ReInput.lastActiveController;
                return last != null && assigned.Contains(last) ? last : null;
            }

            public Controller GetLastActiveController(ControllerType controllerType)
            {
                Controller last = GetLastActiveController();
                return last != null && last.type == controllerType ? last : null;
            }

            internal bool Has(Controller controller)
            {
                return assigned.Contains(controller);
            }

            internal void AddController(Controller controller)
            {
                assigned.Add(controller);
                maps.LoadDefaults(controller);
                ReInput.dataStore.Load(player, controller);
            }

            internal void RemoveController(Controller controller)
            {
                assigned.Remove(controller);
                maps.all.RemoveAll(m => m.controller == controller);
            }

            internal IEnumerable<Controller> OfType(ControllerType controllerType)
            {
                return assigned.Where(c => c.type == controllerType).ToList();
            }
        }

        public sealed class MapHelper
        {
            private readonly Player player;
            internal readonly List<ControllerMap> all = new List<ControllerMap>();

            internal MapHelper(Player player)
            {
                this.player = player;
            }

            public IEnumerable<T> GetMaps<T>(int controllerId) where T : ControllerMap
            {
                return all.OfType<T>().Where(m => m.controllerId == controllerId).ToList();
            }

            public IEnumerable<ControllerMap> GetAllMapsInCategory(int categoryId)
            {
                return all.Where(m => m.categoryId == categoryId).ToList();
            }

            public void LoadDefaultMaps(ControllerType controllerType)
            {
                foreach (Controller controller in player.controllers.OfType(controllerType))
                {
                    LoadDefaults(controller);
                }
            }

            public ActionElementMap GetFirstElementMapWithAction(Controller controller, int actionId, bool skipDisabledMaps)
            {
                return ElementMaps(controller, actionId, skipDisabledMaps).FirstOrDefault();
            }

            public int GetElementMapsWithAction(Controller controller, int actionId, bool skipDisabledMaps, List<ActionElementMap> results)
            {
                results.Clear();
                results.AddRange(ElementMaps(controller, actionId, skipDisabledMaps));
                return results.Count;
            }

            private IEnumerable<ActionElementMap> ElementMaps(Controller controller, int actionId, bool skipDisabledMaps)
            {
                return all.Where(m => m.controller == controller && (m.enabled || !skipDisabledMaps))
                    .SelectMany(m => m.elementMaps).Where(a => a.actionId == actionId);
            }

            // One map per category from the defaults; a category's enabled state is kept when its map is replaced.
            internal void LoadDefaults(Controller controller)
            {
                foreach (ReInput.CategoryData category in ReInput.setup.categories)
                {
                    ControllerMap old = all.FirstOrDefault(m => m.controller == controller && m.categoryId == category.id);
                    ControllerMap map = ControllerMap.Create(controller, category.id, 0);
                    map.enabled = old != null ? old.enabled : category.enabled;
                    foreach (ReInput.ActionData action in ReInput.setup.actions.Where(a => a.category == category.id))
                    {
                        foreach (string binding in controller.type == ControllerType.Keyboard ? action.keyboard : action.joystick)
                        {
                            map.AddDefault(action.id, binding);
                        }
                    }
                    if (old != null)
                    {
                        all[all.IndexOf(old)] = map;
                    }
                    else
                    {
                        all.Add(map);
                    }
                }
            }
        }
    }
}
