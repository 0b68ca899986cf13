/*
 * Tests two menu controls on bare buttons with no scene. The first is ButtonUtilities relinking
 * explicit up/down navigation around a button that is disabled, enabled again or hidden. The
 * second is a left/right option wheel that stops at both ends of its list and throws for an index
 * past it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuControlTests : GameTest
{
    private static Button MakeButton(string name)
    {
        return new GameObject(name).AddComponent<Button>();
    }

    private static void Link(Selectable upper, Selectable lower)
    {
        // Navigation is a struct, so each side gets a whole new value that keeps its other link:
        // after Link(top, middle) and Link(middle, bottom), middle keeps top above it and gains
        // bottom below.
        upper.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = upper.navigation.selectOnUp, selectOnDown = lower };
        lower.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnUp = upper, selectOnDown = lower.navigation.selectOnDown };
    }

    [Fact]
    public void DisabledOrHiddenButtonIsSkippedByItsNeighboursAndRelinkedWhenEnabled()
    {
        Button top = MakeButton("Top");
        Button middle = MakeButton("Middle");
        Button bottom = MakeButton("Bottom");
        Link(top, middle);
        Link(middle, bottom);

        ButtonUtilities.DisableButtonAndUpdateNavigation(middle);
        Assert.False(middle.interactable);
        Assert.Same(bottom, top.navigation.selectOnDown);
        Assert.Same(top, bottom.navigation.selectOnUp);

        ButtonUtilities.EnableButtonAndUpdateNavigation(middle);
        Assert.True(middle.interactable);
        Assert.Same(middle, top.navigation.selectOnDown);
        Assert.Same(middle, bottom.navigation.selectOnUp);

        ButtonUtilities.HideButtonAndUpdateNavigation(middle);
        Assert.False(middle.gameObject.activeSelf);
        Assert.Same(bottom, top.navigation.selectOnDown);
    }

    [Fact]
    public void OptionWheelStopsAtBothEndsAndShowsTheChosenOption()
    {
        MultiGraphicCustomButton wheel = MakeButton("Wheel").gameObject.AddComponent<MultiGraphicCustomButton>();
        Text option = new GameObject("InteractiveText").AddComponent<Text>();
        option.transform.parent = wheel.transform;
        wheel.stringList = new List<string> { "Dry", "Wet" };
        // The last valid index, 1 for two options.
        wheel.stringListLength = wheel.stringList.Count - 1;

        Assert.False(wheel.DoLeftSelectedEvent());
        Assert.True(wheel.DoRightSelectedEvent());
        // The shown option is the chosen entry lower-cased.
        Assert.Equal("wet", option.text);
        Assert.False(wheel.DoRightSelectedEvent());
        Assert.Equal(1, wheel.index);

        wheel.index = 5;
        // xUnit's Assert.Throws requires the exact type, so this passes only for System.Exception
        // itself, not a subclass.
        Assert.Throws<Exception>(() => wheel.UpdateOptionTextAndArrows());
    }
}
