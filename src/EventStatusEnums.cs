/// <summary>
/// Lists the stage states that EventManager.Update switches on, from intro cinematic through
/// replay.
/// </summary>
public class EventStatusEnums
{
    public enum EventStatus
    {
        INTRO_CINEMATIC,
        IN_PRE_STAGE_SCREEN,
        WAITING_TO_BEGIN,
        UNDERWAY,
        PAUSED,
        FINISHING_STAGE_ANIMATION,
        FINISHED,
        FINISHED_SCREEN,
        REPLAY

    }
}
