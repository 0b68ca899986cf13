// Stand-in for CodeStage Anti-Cheat (Detectors): the detector starts and stops, and never fires by itself.
using System;

namespace CodeStage.AntiCheat.Detectors
{
    public static class ObscuredCheatingDetector
    {
        private static Action detectionCallback;

        private static bool running;

        public static void StartDetection(Action callback)
        {
            detectionCallback = callback;
            running = true;
        }

        public static void StopDetection()
        {
            detectionCallback = null;
            running = false;
        }
    }
}
