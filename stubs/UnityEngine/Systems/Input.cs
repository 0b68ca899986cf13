// Stand-in for Unity's legacy Input and KeyCode: no devices; the host or tests press keys with Input.PressKey.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
    }

    public static class Input
    {
        // Key -> the frame (Time.frameCount) in which it is down.
        private static readonly Dictionary<KeyCode, int> downFrames = new Dictionary<KeyCode, int>();

        static Input()
        {
            EngineHost.Resetting += ResetInputAxes;
        }

        // For the host and tests only: the key goes down in the next frame that runs and is up again after it.
        public static void PressKey(KeyCode key)
        {
            downFrames[key] = Time.frameCount + 1;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return downFrames.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        public static bool anyKeyDown
        {
            get { return downFrames.ContainsValue(Time.frameCount); }
        }

        public static void ResetInputAxes()
        {
            downFrames.Clear();
        }
    }
}
