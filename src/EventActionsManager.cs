namespace GameplayEntities
{
    public static class EventActionsManager
    {
        /// <summary>
        /// Rewired action ids, as ReplayManager reads them: 24 is the replay speed control and 27
        /// toggles the replay controls overlay.
        /// </summary>
        public enum PlayerActions
        {
            SlowMotionKey = 24,
            Select = 27,
        }
    }
}
