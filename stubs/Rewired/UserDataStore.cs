// Stand-in for Rewired (input devices): the user data store keeps each player's keyboard and joystick maps in PlayerPrefs as JSON.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace Rewired.Data
{
    /// <summary>
    /// In Rewired, UserDataStore is an abstract component with a PlayerPrefs subclass; this stub is
    /// a plain class keyed only by player name and controller type, so Save stores the maps of a
    /// player's first joystick and Load hands them to any joystick of that player.
    /// </summary>
    public class UserDataStore
    {
        private sealed class SavedMap
        {
            public int category;
            public int layout;
            public List<SavedElement> elements = new List<SavedElement>();
        }

        private sealed class SavedElement
        {
            public int action;
            public Pole pole;
            public int element;
            public ControllerElementType type;
            public AxisRange range;
            public bool invert;
        }

        private static string Key(Player player, ControllerType controllerType)
        {
            return "Rewired." + player.name + "." + controllerType;
        }

        public void Save()
        {
            foreach (Player player in ReInput.players.Players)
            {
                foreach (ControllerType controllerType in new[] { ControllerType.Keyboard, ControllerType.Joystick })
                {
                    Controller controller = player.controllers.OfType(controllerType).FirstOrDefault();
                    if (controller == null)
                    {
                        continue;
                    }
                    List<SavedMap> maps = player.controllers.maps.all.Where(m => m.controller == controller).Select(m => new SavedMap
                    {
                        category = m.categoryId,
                        layout = m.layoutId,
                        elements = m.elementMaps.Select(a => new SavedElement
                        {
                            action = a.actionId,
                            pole = a.axisContribution,
                            element = a.elementIdentifierId,
                            type = a.elementType,
                            range = a.axisRange,
                            invert = a.invert
                        }).ToList()
                    }).ToList();
                    PlayerPrefs.SetString(Key(player, controllerType), JsonConvert.SerializeObject(maps));
                }
            }
            PlayerPrefs.Save();
        }

        internal void Load(Player player, Controller controller)
        {
            string key = Key(player, controller.type);
            if (!PlayerPrefs.HasKey(key))
            {
                return;
            }
            List<SavedMap> saved = JsonConvert.DeserializeObject<List<SavedMap>>(PlayerPrefs.GetString(key));
            foreach (SavedMap savedMap in saved)
            {
                ControllerMap map = player.controllers.maps.all.FirstOrDefault(m => m.controller == controller
                    && m.categoryId == savedMap.category && m.layoutId == savedMap.layout);
                if (map == null)
                {
                    continue;
                }
                map.elementMaps.Clear();
                foreach (SavedElement e in savedMap.elements)
                {
                    map.Add(e.action, e.pole, e.element, e.type, e.range, e.invert);
                }
            }
        }
    }
}

namespace Rewired.UI
{
    // The game names this namespace; nothing in it is used.
    public interface IMouseInputSource
    {
    }
}
