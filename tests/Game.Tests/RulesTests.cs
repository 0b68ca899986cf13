/*
 * Checks three pure helpers: time formatting, mapping values between ranges, and shuffling a list.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class RulesTests : GameTest
{
    [Fact]
    public void TimesAreShownAsMinutesSecondsAndMilliseconds()
    {
        // 75.25 s is shown as 1:15.250. Minutes have no padding, seconds take two digits and
        // milliseconds three, as "0:05.000" shows.
        Assert.Equal("1:15.250", TimeFormatter.GetFormattedTimeString(75.25f));
        Assert.Equal("0:05.000", TimeFormatter.GetFormattedTimeString(5f));
    }

    [Fact]
    public void RangesMapBothWaysAndClamp()
    {
        // A fraction of 0.5 in [2, 3] gives 2.5, and 150% is clamped to the top value 3. The value
        // 2.25 is 25% of the way in, and 1 lies below the range so it gives 0.
        Assert.Equal(2.5f, MathUtilities.returnFloatInRange01(0.5f, 2f, 3f));
        Assert.Equal(3f, MathUtilities.returnFloatInRangePercentage(150f, 2f, 3f));
        Assert.Equal(0.25f, MathUtilities.returnPercentFromValueInRange(2.25f, 2f, 3f));
        Assert.Equal(0f, MathUtilities.returnPercentFromValueInRange(1f, 2f, 3f));
    }

    [Fact]
    public void ShuffleKeepsEveryEntry()
    {
        // The fixed seed makes the shuffle repeatable, so the not-equal assertion is stable.
        // Sorting the list back proves no entry is lost or duplicated.
        UnityEngine.Random.InitState(7);
        List<int> list = Enumerable.Range(0, 20).ToList();

        list.Shuffle();

        Assert.NotEqual(Enumerable.Range(0, 20), list);
        Assert.Equal(Enumerable.Range(0, 20), list.OrderBy(x => x));
    }
}
