// Stand-in for UnityEngine.LayerMask: layer names from Unity's built-in layers and the game's Layers table.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct LayerMask
    {
        private static readonly string[] names = BuildNames();

        public int value;

        private static string[] BuildNames()
        {
            string[] n = new string[32];
            n[0] = "Default";
            n[1] = "TransparentFX";
            n[2] = "Ignore Raycast";
            n[4] = "Water";
            n[5] = "UI";
            n[8] = "Terrain";
            n[9] = "Car";
            n[10] = "PowerlinePole";
            n[12] = "CameraVolumes";
            n[13] = "TireRoost";
            n[29] = "TouchReact";
            return n;
        }

        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(names, layerName);
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string layerName in layerNames)
            {
                int layer = NameToLayer(layerName);
                if (layer >= 0)
                {
                    mask |= 1 << layer;
                }
            }
            return mask;
        }

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int intVal) => new LayerMask { value = intVal };
    }
}
