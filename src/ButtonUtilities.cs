using UnityEngine.UI;

/// <summary>
/// Shows, greys out or hides a control and re-links the explicit navigation of its nearest usable
/// neighbours, so up/down/left/right skip a control that can't be used and reach it again once
/// enabled. The control's own navigation is kept, so it still names its neighbours.
/// </summary>
public static class ButtonUtilities
{
    private const int UP = 0, DOWN = 1, LEFT = 2, RIGHT = 3;

    public static void EnableButtonAndUpdateNavigation(Selectable button)
    {
        button.gameObject.SetActive(true);
        button.interactable = true;
        UpdateNeighbours(button, true);
    }

    public static void DisableButtonAndUpdateNavigation(Selectable button)
    {
        button.gameObject.SetActive(true);
        button.interactable = false;
        UpdateNeighbours(button, false);
    }

    public static void HideButtonAndUpdateNavigation(Selectable button)
    {
        button.gameObject.SetActive(false);
        UpdateNeighbours(button, false);
    }

    /// <summary>
    /// A neighbour is re-linked only when its link back points at the button, at the control past
    /// it, or at a control that can't be used.
    /// </summary>
    private static void UpdateNeighbours(Selectable button, bool linkToButton)
    {
        if (button.navigation.mode != Navigation.Mode.Explicit)
        {
            return;
        }

        for (int dir = UP; dir <= RIGHT; dir++)
        {
            Selectable neighbour = FindUsable(button, dir);
            if (neighbour == null || neighbour.navigation.mode != Navigation.Mode.Explicit)
            {
                continue;
            }

            int back = dir ^ 1;
            Selectable beyond = FindUsable(button, back);
            Selectable current = GetLink(neighbour.navigation, back);
            if (current == button || current == beyond || (current != null && !IsUsable(current, button)))
            {
                neighbour.navigation = SetLink(neighbour.navigation, back, linkToButton ? button : beyond);
            }
        }
    }

    // Follows the links in one direction past controls that are hidden or greyed out.
    private static Selectable FindUsable(Selectable from, int dir)
    {
        Selectable next = GetLink(from.navigation, dir);
        for (int steps = 0; next != null && steps < 32; steps++)
        {
            if (next == from)
            {
                return null;
            }
            if (IsUsable(next, from))
            {
                return next;
            }
            next = GetLink(next.navigation, dir);
        }
        return null;
    }

    private static bool IsUsable(Selectable selectable, Selectable button)
    {
        return selectable != null && selectable != button && selectable.gameObject.activeSelf && selectable.interactable;
    }

    private static Selectable GetLink(Navigation navigation, int dir)
    {
        switch (dir)
        {
            case UP: return navigation.selectOnUp;
            case DOWN: return navigation.selectOnDown;
            case LEFT: return navigation.selectOnLeft;
            default: return navigation.selectOnRight;
        }
    }

    private static Navigation SetLink(Navigation navigation, int dir, Selectable target)
    {
        switch (dir)
        {
            case UP: navigation.selectOnUp = target; break;
            case DOWN: navigation.selectOnDown = target; break;
            case LEFT: navigation.selectOnLeft = target; break;
            default: navigation.selectOnRight = target; break;
        }
        return navigation;
    }
}
