using System.Collections.Generic;
using I2.Loc;

/// <summary>
/// Button form of CustomSelectableLeaderboardFilter. Positions 0, 1 and 2 are around the player,
/// top (global) and friends, the order LeaderboardScreenUpdater's request-type calls expect.
/// </summary>
public class CustomButtonLeaderboardFilter : MultiGraphicCustomButton, IControllerEventHandler
{
    protected override void Start()
    {
        base.Start();
        InitHelperLists();
    }

    // Rebuilt from the current language, so it also runs after a language change.
    public void InitHelperLists()
    {
        stringList = new List<string> { ScriptLocalization.you, ScriptLocalization.TOP, ScriptLocalization.FRIENDS };
        stringListLength = stringList.Count - 1;

        if (InteractiveText != null)
        {
            UpdateOptionTextAndArrows();
        }
    }

    public override bool DoLeftSelectedEvent()
    {
        if (base.DoLeftSelectedEvent())
        {
            LeaderboardScreenUpdater.Instance().DecrementLeaderboardRequestType(index);
            return true;
        }
        return false;
    }

    public override bool DoRightSelectedEvent()
    {
        if (base.DoRightSelectedEvent())
        {
            LeaderboardScreenUpdater.Instance().IncrementLeaderboardRequestType(index);
            return true;
        }
        return false;
    }

    void IControllerEventHandler.LeftSelectedEvent()
    {
        DoLeftSelectedEvent();
    }

    void IControllerEventHandler.RightSelectedEvent()
    {
        DoRightSelectedEvent();
    }

    void IControllerEventHandler.ShuffleButtonEvent()
    {
    }
}
