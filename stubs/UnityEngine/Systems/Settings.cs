// Stand-in for Unity's QualitySettings, Screen, Display and Cursor: keeps the values the game sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ShadowResolution { Low = 0, Medium = 1, High = 2, VeryHigh = 3 }

    public struct Resolution
    {
        public int width;
        public int height;
        public int refreshRate;
    }

    // Five levels, lowest to highest; switching level loads that level's own settings, as Unity does.
    public static class QualitySettings
    {
        private static readonly string[] levelNames = { "Lowest", "Low", "Medium", "High", "Highest" };
        private static readonly int[] levelVSync = { 0, 0, 1, 1, 1 };
        private static readonly float[] levelShadowDistance = { 0f, 20f, 40f, 70f, 150f };
        private static readonly ShadowResolution[] levelShadowResolution = { ShadowResolution.Low, ShadowResolution.Low, ShadowResolution.Medium, ShadowResolution.High, ShadowResolution.VeryHigh };
        private static int level;
        public static int vSyncCount;
        public static float shadowDistance;
        public static ShadowResolution shadowResolution;

        static QualitySettings()
        {
            Reset();
            EngineHost.Resetting += Reset;
        }

        private static void Reset()
        {
            SetQualityLevel(2);
        }

        public static string[] names { get { return (string[])levelNames.Clone(); } }

        public static int GetQualityLevel()
        {
            return level;
        }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
        {
            // applyExpensiveChanges is ignored, so every setting of the level is applied either
            // way.
            level = Mathf.Clamp(index, 0, levelNames.Length - 1);
            vSyncCount = levelVSync[level];
            shadowDistance = levelShadowDistance[level];
            shadowResolution = levelShadowResolution[level];
        }
    }

    // One 1920x1080 display at 60 Hz; the window starts full screen at that size.
    public class Display
    {
        public static Display main { get; } = new Display();
        public int systemWidth { get { return 1920; } }
        public int systemHeight { get { return 1080; } }
    }

    public static class Screen
    {
        private static readonly int[,] sizes = { { 800, 600 }, { 1024, 768 }, { 1280, 720 }, { 1366, 768 }, { 1600, 900 }, { 1920, 1080 } };

        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; set; }

        static Screen()
        {
            Reset();
            EngineHost.Resetting += Reset;
        }

        private static void Reset()
        {
            SetResolution(Display.main.systemWidth, Display.main.systemHeight, true);
        }

        public static Resolution currentResolution
        {
            get { return new Resolution { width = Display.main.systemWidth, height = Display.main.systemHeight, refreshRate = 60 }; }
        }

        public static Resolution[] resolutions
        {
            get
            {
                List<Resolution> list = new List<Resolution>();
                for (int i = 0; i < sizes.GetLength(0); i++)
                {
                    list.Add(new Resolution { width = sizes[i, 0], height = sizes[i, 1], refreshRate = 60 });
                }
                return list.ToArray();
            }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // The new size shows in width and height at once, whereas Unity applies a resolution
            // switch only after the current frame.
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Cursor
    {
        public static bool visible = true;

        static Cursor()
        {
            EngineHost.Resetting += () => visible = true;
        }
    }
}
