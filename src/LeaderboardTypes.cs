/*
 * Builds and holds one shared list of leaderboard name strings, plus the plain data shapes used
 * for leaderboard rows and filter choices. A static constructor fills the list once with 1200
 * names. Those names combine five countries, six stages per country, ten class groups per stage
 * and four direction and surface variants per group. RegisterNewLeaderboard can later append names
 * the list does not yet hold. Only when it actually appends something does it call
 * RefreshLeaderboardCounts on the object returned by Platform.Get(), passing the size of the input
 * list. The nested struct and the two enums have no behaviour of their own; they only fix the
 * fields and the numeric values that other code exchanges.
 */
using System.Collections.Generic;

/// <summary>
/// All members here are static or nested types, so an instance made through the implicit public
/// constructor carries no state of its own. C# runs the static constructor once, before the first
/// use of k_LeaderboardNames or RegisterNewLeaderboard. Either of those therefore always sees the
/// built-in names already in place. Using only the nested LeaderboardEntry, LeaderboardFilter or
/// GhostCarFilterType does not run the outer static constructor, so those types can be used without
/// building the list.
/// </summary>
public class LeaderboardTypes
{
    /// <summary>
    /// Public, static and not readonly, so any code can add to, reorder, clear or replace this
    /// list. RegisterNewLeaderboard appends here and reads it with Contains. The built-in names are
    /// all distinct, and RegisterNewLeaderboard only appends names not already present, so the list
    /// stays duplicate-free as long as those are the only writers. A direct Add elsewhere bypasses
    /// that check. Setting the field to null would make the next RegisterNewLeaderboard call throw
    /// a NullReferenceException at its Contains call.
    /// </summary>
    public static List<string> k_LeaderboardNames;
    /// <summary>
    /// Builds the complete list in a local first and assigns the field only once the list is
    /// finished, so the field goes from null straight to the full list. It never holds a
    /// half-filled list. The body builds a literal list and calls nothing else.
    /// </summary>
    static LeaderboardTypes()
    {
        // Entries follow a fixed nesting of country, then stage, then class group, then variant.
        // The countries run Finland, Sardinia, Japan, Germany, Norway, and the stages run 1 to 6.
        // The class groups run 60s, 70s, 80s, GroupB, GroupS, GroupA, Bonus_Vans, Bonus_Monkey,
        // Bonus_Dakar, Bonus_Logging. The variants run Forward_Wet, Forward_Dry, Reverse_Wet,
        // Reverse_Dry. That gives 40 names per stage, 240 per country and 1200 in all. A name's
        // position is countryIndex*240 + (stage-1)*40 + groupIndex*4 + variantIndex. For example,
        // Sardinia_Stage_2_Reverse_Wet_70s sits at 1*240 + 1*40 + 1*4 + 2 = 286. Inserting or
        // removing a name anywhere but the end shifts the position of every later name.
        List<string> names = new List<string>()
        {
            //Finland stages
            //1
            "Finland_Stage_1_Forward_Wet_60s", "Finland_Stage_1_Forward_Dry_60s", "Finland_Stage_1_Reverse_Wet_60s", "Finland_Stage_1_Reverse_Dry_60s",
            "Finland_Stage_1_Forward_Wet_70s", "Finland_Stage_1_Forward_Dry_70s", "Finland_Stage_1_Reverse_Wet_70s", "Finland_Stage_1_Reverse_Dry_70s",
            "Finland_Stage_1_Forward_Wet_80s", "Finland_Stage_1_Forward_Dry_80s", "Finland_Stage_1_Reverse_Wet_80s", "Finland_Stage_1_Reverse_Dry_80s",
            "Finland_Stage_1_Forward_Wet_GroupB", "Finland_Stage_1_Forward_Dry_GroupB", "Finland_Stage_1_Reverse_Wet_GroupB", "Finland_Stage_1_Reverse_Dry_GroupB",
            "Finland_Stage_1_Forward_Wet_GroupS", "Finland_Stage_1_Forward_Dry_GroupS", "Finland_Stage_1_Reverse_Wet_GroupS", "Finland_Stage_1_Reverse_Dry_GroupS",
            "Finland_Stage_1_Forward_Wet_GroupA", "Finland_Stage_1_Forward_Dry_GroupA", "Finland_Stage_1_Reverse_Wet_GroupA", "Finland_Stage_1_Reverse_Dry_GroupA",
            "Finland_Stage_1_Forward_Wet_Bonus_Vans", "Finland_Stage_1_Forward_Dry_Bonus_Vans", "Finland_Stage_1_Reverse_Wet_Bonus_Vans", "Finland_Stage_1_Reverse_Dry_Bonus_Vans",
            "Finland_Stage_1_Forward_Wet_Bonus_Monkey", "Finland_Stage_1_Forward_Dry_Bonus_Monkey", "Finland_Stage_1_Reverse_Wet_Bonus_Monkey", "Finland_Stage_1_Reverse_Dry_Bonus_Monkey",
            "Finland_Stage_1_Forward_Wet_Bonus_Dakar", "Finland_Stage_1_Forward_Dry_Bonus_Dakar", "Finland_Stage_1_Reverse_Wet_Bonus_Dakar", "Finland_Stage_1_Reverse_Dry_Bonus_Dakar",
            "Finland_Stage_1_Forward_Wet_Bonus_Logging", "Finland_Stage_1_Forward_Dry_Bonus_Logging", "Finland_Stage_1_Reverse_Wet_Bonus_Logging", "Finland_Stage_1_Reverse_Dry_Bonus_Logging",
            //2
            "Finland_Stage_2_Forward_Wet_60s", "Finland_Stage_2_Forward_Dry_60s", "Finland_Stage_2_Reverse_Wet_60s", "Finland_Stage_2_Reverse_Dry_60s",
            "Finland_Stage_2_Forward_Wet_70s", "Finland_Stage_2_Forward_Dry_70s", "Finland_Stage_2_Reverse_Wet_70s", "Finland_Stage_2_Reverse_Dry_70s",
            "Finland_Stage_2_Forward_Wet_80s", "Finland_Stage_2_Forward_Dry_80s", "Finland_Stage_2_Reverse_Wet_80s", "Finland_Stage_2_Reverse_Dry_80s",
            "Finland_Stage_2_Forward_Wet_GroupB", "Finland_Stage_2_Forward_Dry_GroupB", "Finland_Stage_2_Reverse_Wet_GroupB", "Finland_Stage_2_Reverse_Dry_GroupB",
            "Finland_Stage_2_Forward_Wet_GroupS", "Finland_Stage_2_Forward_Dry_GroupS", "Finland_Stage_2_Reverse_Wet_GroupS", "Finland_Stage_2_Reverse_Dry_GroupS",
            "Finland_Stage_2_Forward_Wet_GroupA", "Finland_Stage_2_Forward_Dry_GroupA", "Finland_Stage_2_Reverse_Wet_GroupA", "Finland_Stage_2_Reverse_Dry_GroupA",
            "Finland_Stage_2_Forward_Wet_Bonus_Vans", "Finland_Stage_2_Forward_Dry_Bonus_Vans", "Finland_Stage_2_Reverse_Wet_Bonus_Vans", "Finland_Stage_2_Reverse_Dry_Bonus_Vans",
            "Finland_Stage_2_Forward_Wet_Bonus_Monkey", "Finland_Stage_2_Forward_Dry_Bonus_Monkey", "Finland_Stage_2_Reverse_Wet_Bonus_Monkey", "Finland_Stage_2_Reverse_Dry_Bonus_Monkey",
            "Finland_Stage_2_Forward_Wet_Bonus_Dakar", "Finland_Stage_2_Forward_Dry_Bonus_Dakar", "Finland_Stage_2_Reverse_Wet_Bonus_Dakar", "Finland_Stage_2_Reverse_Dry_Bonus_Dakar",
            "Finland_Stage_2_Forward_Wet_Bonus_Logging", "Finland_Stage_2_Forward_Dry_Bonus_Logging", "Finland_Stage_2_Reverse_Wet_Bonus_Logging", "Finland_Stage_2_Reverse_Dry_Bonus_Logging",
            //3
            "Finland_Stage_3_Forward_Wet_60s", "Finland_Stage_3_Forward_Dry_60s", "Finland_Stage_3_Reverse_Wet_60s", "Finland_Stage_3_Reverse_Dry_60s",
            "Finland_Stage_3_Forward_Wet_70s", "Finland_Stage_3_Forward_Dry_70s", "Finland_Stage_3_Reverse_Wet_70s", "Finland_Stage_3_Reverse_Dry_70s",
            "Finland_Stage_3_Forward_Wet_80s", "Finland_Stage_3_Forward_Dry_80s", "Finland_Stage_3_Reverse_Wet_80s", "Finland_Stage_3_Reverse_Dry_80s",
            "Finland_Stage_3_Forward_Wet_GroupB", "Finland_Stage_3_Forward_Dry_GroupB", "Finland_Stage_3_Reverse_Wet_GroupB", "Finland_Stage_3_Reverse_Dry_GroupB",
            "Finland_Stage_3_Forward_Wet_GroupS", "Finland_Stage_3_Forward_Dry_GroupS", "Finland_Stage_3_Reverse_Wet_GroupS", "Finland_Stage_3_Reverse_Dry_GroupS",
            "Finland_Stage_3_Forward_Wet_GroupA", "Finland_Stage_3_Forward_Dry_GroupA", "Finland_Stage_3_Reverse_Wet_GroupA", "Finland_Stage_3_Reverse_Dry_GroupA",
            "Finland_Stage_3_Forward_Wet_Bonus_Vans", "Finland_Stage_3_Forward_Dry_Bonus_Vans", "Finland_Stage_3_Reverse_Wet_Bonus_Vans", "Finland_Stage_3_Reverse_Dry_Bonus_Vans",
            "Finland_Stage_3_Forward_Wet_Bonus_Monkey", "Finland_Stage_3_Forward_Dry_Bonus_Monkey", "Finland_Stage_3_Reverse_Wet_Bonus_Monkey", "Finland_Stage_3_Reverse_Dry_Bonus_Monkey",
            "Finland_Stage_3_Forward_Wet_Bonus_Dakar", "Finland_Stage_3_Forward_Dry_Bonus_Dakar", "Finland_Stage_3_Reverse_Wet_Bonus_Dakar", "Finland_Stage_3_Reverse_Dry_Bonus_Dakar",
            "Finland_Stage_3_Forward_Wet_Bonus_Logging", "Finland_Stage_3_Forward_Dry_Bonus_Logging", "Finland_Stage_3_Reverse_Wet_Bonus_Logging", "Finland_Stage_3_Reverse_Dry_Bonus_Logging",
            //4
            "Finland_Stage_4_Forward_Wet_60s", "Finland_Stage_4_Forward_Dry_60s", "Finland_Stage_4_Reverse_Wet_60s", "Finland_Stage_4_Reverse_Dry_60s",
            "Finland_Stage_4_Forward_Wet_70s", "Finland_Stage_4_Forward_Dry_70s", "Finland_Stage_4_Reverse_Wet_70s", "Finland_Stage_4_Reverse_Dry_70s",
            "Finland_Stage_4_Forward_Wet_80s", "Finland_Stage_4_Forward_Dry_80s", "Finland_Stage_4_Reverse_Wet_80s", "Finland_Stage_4_Reverse_Dry_80s",
            "Finland_Stage_4_Forward_Wet_GroupB", "Finland_Stage_4_Forward_Dry_GroupB", "Finland_Stage_4_Reverse_Wet_GroupB", "Finland_Stage_4_Reverse_Dry_GroupB",
            "Finland_Stage_4_Forward_Wet_GroupS", "Finland_Stage_4_Forward_Dry_GroupS", "Finland_Stage_4_Reverse_Wet_GroupS", "Finland_Stage_4_Reverse_Dry_GroupS",
            "Finland_Stage_4_Forward_Wet_GroupA", "Finland_Stage_4_Forward_Dry_GroupA", "Finland_Stage_4_Reverse_Wet_GroupA", "Finland_Stage_4_Reverse_Dry_GroupA",
            "Finland_Stage_4_Forward_Wet_Bonus_Vans", "Finland_Stage_4_Forward_Dry_Bonus_Vans", "Finland_Stage_4_Reverse_Wet_Bonus_Vans", "Finland_Stage_4_Reverse_Dry_Bonus_Vans",
            "Finland_Stage_4_Forward_Wet_Bonus_Monkey", "Finland_Stage_4_Forward_Dry_Bonus_Monkey", "Finland_Stage_4_Reverse_Wet_Bonus_Monkey", "Finland_Stage_4_Reverse_Dry_Bonus_Monkey",
            "Finland_Stage_4_Forward_Wet_Bonus_Dakar", "Finland_Stage_4_Forward_Dry_Bonus_Dakar", "Finland_Stage_4_Reverse_Wet_Bonus_Dakar", "Finland_Stage_4_Reverse_Dry_Bonus_Dakar",
            "Finland_Stage_4_Forward_Wet_Bonus_Logging", "Finland_Stage_4_Forward_Dry_Bonus_Logging", "Finland_Stage_4_Reverse_Wet_Bonus_Logging", "Finland_Stage_4_Reverse_Dry_Bonus_Logging",
            //5
            "Finland_Stage_5_Forward_Wet_60s", "Finland_Stage_5_Forward_Dry_60s", "Finland_Stage_5_Reverse_Wet_60s", "Finland_Stage_5_Reverse_Dry_60s",
            "Finland_Stage_5_Forward_Wet_70s", "Finland_Stage_5_Forward_Dry_70s", "Finland_Stage_5_Reverse_Wet_70s", "Finland_Stage_5_Reverse_Dry_70s",
            "Finland_Stage_5_Forward_Wet_80s", "Finland_Stage_5_Forward_Dry_80s", "Finland_Stage_5_Reverse_Wet_80s", "Finland_Stage_5_Reverse_Dry_80s",
            "Finland_Stage_5_Forward_Wet_GroupB", "Finland_Stage_5_Forward_Dry_GroupB", "Finland_Stage_5_Reverse_Wet_GroupB", "Finland_Stage_5_Reverse_Dry_GroupB",
            "Finland_Stage_5_Forward_Wet_GroupS", "Finland_Stage_5_Forward_Dry_GroupS", "Finland_Stage_5_Reverse_Wet_GroupS", "Finland_Stage_5_Reverse_Dry_GroupS",
            "Finland_Stage_5_Forward_Wet_GroupA", "Finland_Stage_5_Forward_Dry_GroupA", "Finland_Stage_5_Reverse_Wet_GroupA", "Finland_Stage_5_Reverse_Dry_GroupA",
            "Finland_Stage_5_Forward_Wet_Bonus_Vans", "Finland_Stage_5_Forward_Dry_Bonus_Vans", "Finland_Stage_5_Reverse_Wet_Bonus_Vans", "Finland_Stage_5_Reverse_Dry_Bonus_Vans",
            "Finland_Stage_5_Forward_Wet_Bonus_Monkey", "Finland_Stage_5_Forward_Dry_Bonus_Monkey", "Finland_Stage_5_Reverse_Wet_Bonus_Monkey", "Finland_Stage_5_Reverse_Dry_Bonus_Monkey",
            "Finland_Stage_5_Forward_Wet_Bonus_Dakar", "Finland_Stage_5_Forward_Dry_Bonus_Dakar", "Finland_Stage_5_Reverse_Wet_Bonus_Dakar", "Finland_Stage_5_Reverse_Dry_Bonus_Dakar",
            "Finland_Stage_5_Forward_Wet_Bonus_Logging", "Finland_Stage_5_Forward_Dry_Bonus_Logging", "Finland_Stage_5_Reverse_Wet_Bonus_Logging", "Finland_Stage_5_Reverse_Dry_Bonus_Logging",
            //6
            "Finland_Stage_6_Forward_Wet_60s", "Finland_Stage_6_Forward_Dry_60s", "Finland_Stage_6_Reverse_Wet_60s", "Finland_Stage_6_Reverse_Dry_60s",
            "Finland_Stage_6_Forward_Wet_70s", "Finland_Stage_6_Forward_Dry_70s", "Finland_Stage_6_Reverse_Wet_70s", "Finland_Stage_6_Reverse_Dry_70s",
            "Finland_Stage_6_Forward_Wet_80s", "Finland_Stage_6_Forward_Dry_80s", "Finland_Stage_6_Reverse_Wet_80s", "Finland_Stage_6_Reverse_Dry_80s",
            "Finland_Stage_6_Forward_Wet_GroupB", "Finland_Stage_6_Forward_Dry_GroupB", "Finland_Stage_6_Reverse_Wet_GroupB", "Finland_Stage_6_Reverse_Dry_GroupB",
            "Finland_Stage_6_Forward_Wet_GroupS", "Finland_Stage_6_Forward_Dry_GroupS", "Finland_Stage_6_Reverse_Wet_GroupS", "Finland_Stage_6_Reverse_Dry_GroupS",
            "Finland_Stage_6_Forward_Wet_GroupA", "Finland_Stage_6_Forward_Dry_GroupA", "Finland_Stage_6_Reverse_Wet_GroupA", "Finland_Stage_6_Reverse_Dry_GroupA",
            "Finland_Stage_6_Forward_Wet_Bonus_Vans", "Finland_Stage_6_Forward_Dry_Bonus_Vans", "Finland_Stage_6_Reverse_Wet_Bonus_Vans", "Finland_Stage_6_Reverse_Dry_Bonus_Vans",
            "Finland_Stage_6_Forward_Wet_Bonus_Monkey", "Finland_Stage_6_Forward_Dry_Bonus_Monkey", "Finland_Stage_6_Reverse_Wet_Bonus_Monkey", "Finland_Stage_6_Reverse_Dry_Bonus_Monkey",
            "Finland_Stage_6_Forward_Wet_Bonus_Dakar", "Finland_Stage_6_Forward_Dry_Bonus_Dakar", "Finland_Stage_6_Reverse_Wet_Bonus_Dakar", "Finland_Stage_6_Reverse_Dry_Bonus_Dakar",
            "Finland_Stage_6_Forward_Wet_Bonus_Logging", "Finland_Stage_6_Forward_Dry_Bonus_Logging", "Finland_Stage_6_Reverse_Wet_Bonus_Logging", "Finland_Stage_6_Reverse_Dry_Bonus_Logging",

            //Sardinia stages
            //1
            "Sardinia_Stage_1_Forward_Wet_60s", "Sardinia_Stage_1_Forward_Dry_60s", "Sardinia_Stage_1_Reverse_Wet_60s", "Sardinia_Stage_1_Reverse_Dry_60s",
            "Sardinia_Stage_1_Forward_Wet_70s", "Sardinia_Stage_1_Forward_Dry_70s", "Sardinia_Stage_1_Reverse_Wet_70s", "Sardinia_Stage_1_Reverse_Dry_70s",
            "Sardinia_Stage_1_Forward_Wet_80s", "Sardinia_Stage_1_Forward_Dry_80s", "Sardinia_Stage_1_Reverse_Wet_80s", "Sardinia_Stage_1_Reverse_Dry_80s",
            "Sardinia_Stage_1_Forward_Wet_GroupB", "Sardinia_Stage_1_Forward_Dry_GroupB", "Sardinia_Stage_1_Reverse_Wet_GroupB", "Sardinia_Stage_1_Reverse_Dry_GroupB",
            "Sardinia_Stage_1_Forward_Wet_GroupS", "Sardinia_Stage_1_Forward_Dry_GroupS", "Sardinia_Stage_1_Reverse_Wet_GroupS", "Sardinia_Stage_1_Reverse_Dry_GroupS",
            "Sardinia_Stage_1_Forward_Wet_GroupA", "Sardinia_Stage_1_Forward_Dry_GroupA", "Sardinia_Stage_1_Reverse_Wet_GroupA", "Sardinia_Stage_1_Reverse_Dry_GroupA",
            "Sardinia_Stage_1_Forward_Wet_Bonus_Vans", "Sardinia_Stage_1_Forward_Dry_Bonus_Vans", "Sardinia_Stage_1_Reverse_Wet_Bonus_Vans", "Sardinia_Stage_1_Reverse_Dry_Bonus_Vans",
            "Sardinia_Stage_1_Forward_Wet_Bonus_Monkey", "Sardinia_Stage_1_Forward_Dry_Bonus_Monkey", "Sardinia_Stage_1_Reverse_Wet_Bonus_Monkey", "Sardinia_Stage_1_Reverse_Dry_Bonus_Monkey",
            "Sardinia_Stage_1_Forward_Wet_Bonus_Dakar", "Sardinia_Stage_1_Forward_Dry_Bonus_Dakar", "Sardinia_Stage_1_Reverse_Wet_Bonus_Dakar", "Sardinia_Stage_1_Reverse_Dry_Bonus_Dakar",
            "Sardinia_Stage_1_Forward_Wet_Bonus_Logging", "Sardinia_Stage_1_Forward_Dry_Bonus_Logging", "Sardinia_Stage_1_Reverse_Wet_Bonus_Logging", "Sardinia_Stage_1_Reverse_Dry_Bonus_Logging",
            //2
            "Sardinia_Stage_2_Forward_Wet_60s", "Sardinia_Stage_2_Forward_Dry_60s", "Sardinia_Stage_2_Reverse_Wet_60s", "Sardinia_Stage_2_Reverse_Dry_60s",
            "Sardinia_Stage_2_Forward_Wet_70s", "Sardinia_Stage_2_Forward_Dry_70s", "Sardinia_Stage_2_Reverse_Wet_70s", "Sardinia_Stage_2_Reverse_Dry_70s",
            "Sardinia_Stage_2_Forward_Wet_80s", "Sardinia_Stage_2_Forward_Dry_80s", "Sardinia_Stage_2_Reverse_Wet_80s", "Sardinia_Stage_2_Reverse_Dry_80s",
            "Sardinia_Stage_2_Forward_Wet_GroupB", "Sardinia_Stage_2_Forward_Dry_GroupB", "Sardinia_Stage_2_Reverse_Wet_GroupB", "Sardinia_Stage_2_Reverse_Dry_GroupB",
            "Sardinia_Stage_2_Forward_Wet_GroupS", "Sardinia_Stage_2_Forward_Dry_GroupS", "Sardinia_Stage_2_Reverse_Wet_GroupS", "Sardinia_Stage_2_Reverse_Dry_GroupS",
            "Sardinia_Stage_2_Forward_Wet_GroupA", "Sardinia_Stage_2_Forward_Dry_GroupA", "Sardinia_Stage_2_Reverse_Wet_GroupA", "Sardinia_Stage_2_Reverse_Dry_GroupA",
            "Sardinia_Stage_2_Forward_Wet_Bonus_Vans", "Sardinia_Stage_2_Forward_Dry_Bonus_Vans", "Sardinia_Stage_2_Reverse_Wet_Bonus_Vans", "Sardinia_Stage_2_Reverse_Dry_Bonus_Vans",
            "Sardinia_Stage_2_Forward_Wet_Bonus_Monkey", "Sardinia_Stage_2_Forward_Dry_Bonus_Monkey", "Sardinia_Stage_2_Reverse_Wet_Bonus_Monkey", "Sardinia_Stage_2_Reverse_Dry_Bonus_Monkey",
            "Sardinia_Stage_2_Forward_Wet_Bonus_Dakar", "Sardinia_Stage_2_Forward_Dry_Bonus_Dakar", "Sardinia_Stage_2_Reverse_Wet_Bonus_Dakar", "Sardinia_Stage_2_Reverse_Dry_Bonus_Dakar",
            "Sardinia_Stage_2_Forward_Wet_Bonus_Logging", "Sardinia_Stage_2_Forward_Dry_Bonus_Logging", "Sardinia_Stage_2_Reverse_Wet_Bonus_Logging", "Sardinia_Stage_2_Reverse_Dry_Bonus_Logging",
            //3
            "Sardinia_Stage_3_Forward_Wet_60s", "Sardinia_Stage_3_Forward_Dry_60s", "Sardinia_Stage_3_Reverse_Wet_60s", "Sardinia_Stage_3_Reverse_Dry_60s",
            "Sardinia_Stage_3_Forward_Wet_70s", "Sardinia_Stage_3_Forward_Dry_70s", "Sardinia_Stage_3_Reverse_Wet_70s", "Sardinia_Stage_3_Reverse_Dry_70s",
            "Sardinia_Stage_3_Forward_Wet_80s", "Sardinia_Stage_3_Forward_Dry_80s", "Sardinia_Stage_3_Reverse_Wet_80s", "Sardinia_Stage_3_Reverse_Dry_80s",
            "Sardinia_Stage_3_Forward_Wet_GroupB", "Sardinia_Stage_3_Forward_Dry_GroupB", "Sardinia_Stage_3_Reverse_Wet_GroupB", "Sardinia_Stage_3_Reverse_Dry_GroupB",
            "Sardinia_Stage_3_Forward_Wet_GroupS", "Sardinia_Stage_3_Forward_Dry_GroupS", "Sardinia_Stage_3_Reverse_Wet_GroupS", "Sardinia_Stage_3_Reverse_Dry_GroupS",
            "Sardinia_Stage_3_Forward_Wet_GroupA", "Sardinia_Stage_3_Forward_Dry_GroupA", "Sardinia_Stage_3_Reverse_Wet_GroupA", "Sardinia_Stage_3_Reverse_Dry_GroupA",
            "Sardinia_Stage_3_Forward_Wet_Bonus_Vans", "Sardinia_Stage_3_Forward_Dry_Bonus_Vans", "Sardinia_Stage_3_Reverse_Wet_Bonus_Vans", "Sardinia_Stage_3_Reverse_Dry_Bonus_Vans",
            "Sardinia_Stage_3_Forward_Wet_Bonus_Monkey", "Sardinia_Stage_3_Forward_Dry_Bonus_Monkey", "Sardinia_Stage_3_Reverse_Wet_Bonus_Monkey", "Sardinia_Stage_3_Reverse_Dry_Bonus_Monkey",
            "Sardinia_Stage_3_Forward_Wet_Bonus_Dakar", "Sardinia_Stage_3_Forward_Dry_Bonus_Dakar", "Sardinia_Stage_3_Reverse_Wet_Bonus_Dakar", "Sardinia_Stage_3_Reverse_Dry_Bonus_Dakar",
            "Sardinia_Stage_3_Forward_Wet_Bonus_Logging", "Sardinia_Stage_3_Forward_Dry_Bonus_Logging", "Sardinia_Stage_3_Reverse_Wet_Bonus_Logging", "Sardinia_Stage_3_Reverse_Dry_Bonus_Logging",
            //4
            "Sardinia_Stage_4_Forward_Wet_60s", "Sardinia_Stage_4_Forward_Dry_60s", "Sardinia_Stage_4_Reverse_Wet_60s", "Sardinia_Stage_4_Reverse_Dry_60s",
            "Sardinia_Stage_4_Forward_Wet_70s", "Sardinia_Stage_4_Forward_Dry_70s", "Sardinia_Stage_4_Reverse_Wet_70s", "Sardinia_Stage_4_Reverse_Dry_70s",
            "Sardinia_Stage_4_Forward_Wet_80s", "Sardinia_Stage_4_Forward_Dry_80s", "Sardinia_Stage_4_Reverse_Wet_80s", "Sardinia_Stage_4_Reverse_Dry_80s",
            "Sardinia_Stage_4_Forward_Wet_GroupB", "Sardinia_Stage_4_Forward_Dry_GroupB", "Sardinia_Stage_4_Reverse_Wet_GroupB", "Sardinia_Stage_4_Reverse_Dry_GroupB",
            "Sardinia_Stage_4_Forward_Wet_GroupS", "Sardinia_Stage_4_Forward_Dry_GroupS", "Sardinia_Stage_4_Reverse_Wet_GroupS", "Sardinia_Stage_4_Reverse_Dry_GroupS",
            "Sardinia_Stage_4_Forward_Wet_GroupA", "Sardinia_Stage_4_Forward_Dry_GroupA", "Sardinia_Stage_4_Reverse_Wet_GroupA", "Sardinia_Stage_4_Reverse_Dry_GroupA",
            "Sardinia_Stage_4_Forward_Wet_Bonus_Vans", "Sardinia_Stage_4_Forward_Dry_Bonus_Vans", "Sardinia_Stage_4_Reverse_Wet_Bonus_Vans", "Sardinia_Stage_4_Reverse_Dry_Bonus_Vans",
            "Sardinia_Stage_4_Forward_Wet_Bonus_Monkey", "Sardinia_Stage_4_Forward_Dry_Bonus_Monkey", "Sardinia_Stage_4_Reverse_Wet_Bonus_Monkey", "Sardinia_Stage_4_Reverse_Dry_Bonus_Monkey",
            "Sardinia_Stage_4_Forward_Wet_Bonus_Dakar", "Sardinia_Stage_4_Forward_Dry_Bonus_Dakar", "Sardinia_Stage_4_Reverse_Wet_Bonus_Dakar", "Sardinia_Stage_4_Reverse_Dry_Bonus_Dakar",
            "Sardinia_Stage_4_Forward_Wet_Bonus_Logging", "Sardinia_Stage_4_Forward_Dry_Bonus_Logging", "Sardinia_Stage_4_Reverse_Wet_Bonus_Logging", "Sardinia_Stage_4_Reverse_Dry_Bonus_Logging",
            //5
            "Sardinia_Stage_5_Forward_Wet_60s", "Sardinia_Stage_5_Forward_Dry_60s", "Sardinia_Stage_5_Reverse_Wet_60s", "Sardinia_Stage_5_Reverse_Dry_60s",
            "Sardinia_Stage_5_Forward_Wet_70s", "Sardinia_Stage_5_Forward_Dry_70s", "Sardinia_Stage_5_Reverse_Wet_70s", "Sardinia_Stage_5_Reverse_Dry_70s",
            "Sardinia_Stage_5_Forward_Wet_80s", "Sardinia_Stage_5_Forward_Dry_80s", "Sardinia_Stage_5_Reverse_Wet_80s", "Sardinia_Stage_5_Reverse_Dry_80s",
            "Sardinia_Stage_5_Forward_Wet_GroupB", "Sardinia_Stage_5_Forward_Dry_GroupB", "Sardinia_Stage_5_Reverse_Wet_GroupB", "Sardinia_Stage_5_Reverse_Dry_GroupB",
            "Sardinia_Stage_5_Forward_Wet_GroupS", "Sardinia_Stage_5_Forward_Dry_GroupS", "Sardinia_Stage_5_Reverse_Wet_GroupS", "Sardinia_Stage_5_Reverse_Dry_GroupS",
            "Sardinia_Stage_5_Forward_Wet_GroupA", "Sardinia_Stage_5_Forward_Dry_GroupA", "Sardinia_Stage_5_Reverse_Wet_GroupA", "Sardinia_Stage_5_Reverse_Dry_GroupA",
            "Sardinia_Stage_5_Forward_Wet_Bonus_Vans", "Sardinia_Stage_5_Forward_Dry_Bonus_Vans", "Sardinia_Stage_5_Reverse_Wet_Bonus_Vans", "Sardinia_Stage_5_Reverse_Dry_Bonus_Vans",
            "Sardinia_Stage_5_Forward_Wet_Bonus_Monkey", "Sardinia_Stage_5_Forward_Dry_Bonus_Monkey", "Sardinia_Stage_5_Reverse_Wet_Bonus_Monkey", "Sardinia_Stage_5_Reverse_Dry_Bonus_Monkey",
            "Sardinia_Stage_5_Forward_Wet_Bonus_Dakar", "Sardinia_Stage_5_Forward_Dry_Bonus_Dakar", "Sardinia_Stage_5_Reverse_Wet_Bonus_Dakar", "Sardinia_Stage_5_Reverse_Dry_Bonus_Dakar",
            "Sardinia_Stage_5_Forward_Wet_Bonus_Logging", "Sardinia_Stage_5_Forward_Dry_Bonus_Logging", "Sardinia_Stage_5_Reverse_Wet_Bonus_Logging", "Sardinia_Stage_5_Reverse_Dry_Bonus_Logging",
            //6
            "Sardinia_Stage_6_Forward_Wet_60s", "Sardinia_Stage_6_Forward_Dry_60s", "Sardinia_Stage_6_Reverse_Wet_60s", "Sardinia_Stage_6_Reverse_Dry_60s",
            "Sardinia_Stage_6_Forward_Wet_70s", "Sardinia_Stage_6_Forward_Dry_70s", "Sardinia_Stage_6_Reverse_Wet_70s", "Sardinia_Stage_6_Reverse_Dry_70s",
            "Sardinia_Stage_6_Forward_Wet_80s", "Sardinia_Stage_6_Forward_Dry_80s", "Sardinia_Stage_6_Reverse_Wet_80s", "Sardinia_Stage_6_Reverse_Dry_80s",
            "Sardinia_Stage_6_Forward_Wet_GroupB", "Sardinia_Stage_6_Forward_Dry_GroupB", "Sardinia_Stage_6_Reverse_Wet_GroupB", "Sardinia_Stage_6_Reverse_Dry_GroupB",
            "Sardinia_Stage_6_Forward_Wet_GroupS", "Sardinia_Stage_6_Forward_Dry_GroupS", "Sardinia_Stage_6_Reverse_Wet_GroupS", "Sardinia_Stage_6_Reverse_Dry_GroupS",
            "Sardinia_Stage_6_Forward_Wet_GroupA", "Sardinia_Stage_6_Forward_Dry_GroupA", "Sardinia_Stage_6_Reverse_Wet_GroupA", "Sardinia_Stage_6_Reverse_Dry_GroupA",
            "Sardinia_Stage_6_Forward_Wet_Bonus_Vans", "Sardinia_Stage_6_Forward_Dry_Bonus_Vans", "Sardinia_Stage_6_Reverse_Wet_Bonus_Vans", "Sardinia_Stage_6_Reverse_Dry_Bonus_Vans",
            "Sardinia_Stage_6_Forward_Wet_Bonus_Monkey", "Sardinia_Stage_6_Forward_Dry_Bonus_Monkey", "Sardinia_Stage_6_Reverse_Wet_Bonus_Monkey", "Sardinia_Stage_6_Reverse_Dry_Bonus_Monkey",
            "Sardinia_Stage_6_Forward_Wet_Bonus_Dakar", "Sardinia_Stage_6_Forward_Dry_Bonus_Dakar", "Sardinia_Stage_6_Reverse_Wet_Bonus_Dakar", "Sardinia_Stage_6_Reverse_Dry_Bonus_Dakar",
            "Sardinia_Stage_6_Forward_Wet_Bonus_Logging", "Sardinia_Stage_6_Forward_Dry_Bonus_Logging", "Sardinia_Stage_6_Reverse_Wet_Bonus_Logging", "Sardinia_Stage_6_Reverse_Dry_Bonus_Logging",

            //Japan stages
            //1
            "Japan_Stage_1_Forward_Wet_60s", "Japan_Stage_1_Forward_Dry_60s", "Japan_Stage_1_Reverse_Wet_60s", "Japan_Stage_1_Reverse_Dry_60s",
            "Japan_Stage_1_Forward_Wet_70s", "Japan_Stage_1_Forward_Dry_70s", "Japan_Stage_1_Reverse_Wet_70s", "Japan_Stage_1_Reverse_Dry_70s",
            "Japan_Stage_1_Forward_Wet_80s", "Japan_Stage_1_Forward_Dry_80s", "Japan_Stage_1_Reverse_Wet_80s", "Japan_Stage_1_Reverse_Dry_80s",
            "Japan_Stage_1_Forward_Wet_GroupB", "Japan_Stage_1_Forward_Dry_GroupB", "Japan_Stage_1_Reverse_Wet_GroupB", "Japan_Stage_1_Reverse_Dry_GroupB",
            "Japan_Stage_1_Forward_Wet_GroupS", "Japan_Stage_1_Forward_Dry_GroupS", "Japan_Stage_1_Reverse_Wet_GroupS", "Japan_Stage_1_Reverse_Dry_GroupS",
            "Japan_Stage_1_Forward_Wet_GroupA", "Japan_Stage_1_Forward_Dry_GroupA", "Japan_Stage_1_Reverse_Wet_GroupA", "Japan_Stage_1_Reverse_Dry_GroupA",
            "Japan_Stage_1_Forward_Wet_Bonus_Vans", "Japan_Stage_1_Forward_Dry_Bonus_Vans", "Japan_Stage_1_Reverse_Wet_Bonus_Vans", "Japan_Stage_1_Reverse_Dry_Bonus_Vans",
            "Japan_Stage_1_Forward_Wet_Bonus_Monkey", "Japan_Stage_1_Forward_Dry_Bonus_Monkey", "Japan_Stage_1_Reverse_Wet_Bonus_Monkey", "Japan_Stage_1_Reverse_Dry_Bonus_Monkey",
            "Japan_Stage_1_Forward_Wet_Bonus_Dakar", "Japan_Stage_1_Forward_Dry_Bonus_Dakar", "Japan_Stage_1_Reverse_Wet_Bonus_Dakar", "Japan_Stage_1_Reverse_Dry_Bonus_Dakar",
            "Japan_Stage_1_Forward_Wet_Bonus_Logging", "Japan_Stage_1_Forward_Dry_Bonus_Logging", "Japan_Stage_1_Reverse_Wet_Bonus_Logging", "Japan_Stage_1_Reverse_Dry_Bonus_Logging",
            //2
            "Japan_Stage_2_Forward_Wet_60s", "Japan_Stage_2_Forward_Dry_60s", "Japan_Stage_2_Reverse_Wet_60s", "Japan_Stage_2_Reverse_Dry_60s",
            "Japan_Stage_2_Forward_Wet_70s", "Japan_Stage_2_Forward_Dry_70s", "Japan_Stage_2_Reverse_Wet_70s", "Japan_Stage_2_Reverse_Dry_70s",
            "Japan_Stage_2_Forward_Wet_80s", "Japan_Stage_2_Forward_Dry_80s", "Japan_Stage_2_Reverse_Wet_80s", "Japan_Stage_2_Reverse_Dry_80s",
            "Japan_Stage_2_Forward_Wet_GroupB", "Japan_Stage_2_Forward_Dry_GroupB", "Japan_Stage_2_Reverse_Wet_GroupB", "Japan_Stage_2_Reverse_Dry_GroupB",
            "Japan_Stage_2_Forward_Wet_GroupS", "Japan_Stage_2_Forward_Dry_GroupS", "Japan_Stage_2_Reverse_Wet_GroupS", "Japan_Stage_2_Reverse_Dry_GroupS",
            "Japan_Stage_2_Forward_Wet_GroupA", "Japan_Stage_2_Forward_Dry_GroupA", "Japan_Stage_2_Reverse_Wet_GroupA", "Japan_Stage_2_Reverse_Dry_GroupA",
            "Japan_Stage_2_Forward_Wet_Bonus_Vans", "Japan_Stage_2_Forward_Dry_Bonus_Vans", "Japan_Stage_2_Reverse_Wet_Bonus_Vans", "Japan_Stage_2_Reverse_Dry_Bonus_Vans",
            "Japan_Stage_2_Forward_Wet_Bonus_Monkey", "Japan_Stage_2_Forward_Dry_Bonus_Monkey", "Japan_Stage_2_Reverse_Wet_Bonus_Monkey", "Japan_Stage_2_Reverse_Dry_Bonus_Monkey",
            "Japan_Stage_2_Forward_Wet_Bonus_Dakar", "Japan_Stage_2_Forward_Dry_Bonus_Dakar", "Japan_Stage_2_Reverse_Wet_Bonus_Dakar", "Japan_Stage_2_Reverse_Dry_Bonus_Dakar",
            "Japan_Stage_2_Forward_Wet_Bonus_Logging", "Japan_Stage_2_Forward_Dry_Bonus_Logging", "Japan_Stage_2_Reverse_Wet_Bonus_Logging", "Japan_Stage_2_Reverse_Dry_Bonus_Logging",
            //3
            "Japan_Stage_3_Forward_Wet_60s", "Japan_Stage_3_Forward_Dry_60s", "Japan_Stage_3_Reverse_Wet_60s", "Japan_Stage_3_Reverse_Dry_60s",
            "Japan_Stage_3_Forward_Wet_70s", "Japan_Stage_3_Forward_Dry_70s", "Japan_Stage_3_Reverse_Wet_70s", "Japan_Stage_3_Reverse_Dry_70s",
            "Japan_Stage_3_Forward_Wet_80s", "Japan_Stage_3_Forward_Dry_80s", "Japan_Stage_3_Reverse_Wet_80s", "Japan_Stage_3_Reverse_Dry_80s",
            "Japan_Stage_3_Forward_Wet_GroupB", "Japan_Stage_3_Forward_Dry_GroupB", "Japan_Stage_3_Reverse_Wet_GroupB", "Japan_Stage_3_Reverse_Dry_GroupB",
            "Japan_Stage_3_Forward_Wet_GroupS", "Japan_Stage_3_Forward_Dry_GroupS", "Japan_Stage_3_Reverse_Wet_GroupS", "Japan_Stage_3_Reverse_Dry_GroupS",
            "Japan_Stage_3_Forward_Wet_GroupA", "Japan_Stage_3_Forward_Dry_GroupA", "Japan_Stage_3_Reverse_Wet_GroupA", "Japan_Stage_3_Reverse_Dry_GroupA",
            "Japan_Stage_3_Forward_Wet_Bonus_Vans", "Japan_Stage_3_Forward_Dry_Bonus_Vans", "Japan_Stage_3_Reverse_Wet_Bonus_Vans", "Japan_Stage_3_Reverse_Dry_Bonus_Vans",
            "Japan_Stage_3_Forward_Wet_Bonus_Monkey", "Japan_Stage_3_Forward_Dry_Bonus_Monkey", "Japan_Stage_3_Reverse_Wet_Bonus_Monkey", "Japan_Stage_3_Reverse_Dry_Bonus_Monkey",
            "Japan_Stage_3_Forward_Wet_Bonus_Dakar", "Japan_Stage_3_Forward_Dry_Bonus_Dakar", "Japan_Stage_3_Reverse_Wet_Bonus_Dakar", "Japan_Stage_3_Reverse_Dry_Bonus_Dakar",
            "Japan_Stage_3_Forward_Wet_Bonus_Logging", "Japan_Stage_3_Forward_Dry_Bonus_Logging", "Japan_Stage_3_Reverse_Wet_Bonus_Logging", "Japan_Stage_3_Reverse_Dry_Bonus_Logging",
            //4
            "Japan_Stage_4_Forward_Wet_60s", "Japan_Stage_4_Forward_Dry_60s", "Japan_Stage_4_Reverse_Wet_60s", "Japan_Stage_4_Reverse_Dry_60s",
            "Japan_Stage_4_Forward_Wet_70s", "Japan_Stage_4_Forward_Dry_70s", "Japan_Stage_4_Reverse_Wet_70s", "Japan_Stage_4_Reverse_Dry_70s",
            "Japan_Stage_4_Forward_Wet_80s", "Japan_Stage_4_Forward_Dry_80s", "Japan_Stage_4_Reverse_Wet_80s", "Japan_Stage_4_Reverse_Dry_80s",
            "Japan_Stage_4_Forward_Wet_GroupB", "Japan_Stage_4_Forward_Dry_GroupB", "Japan_Stage_4_Reverse_Wet_GroupB", "Japan_Stage_4_Reverse_Dry_GroupB",
            "Japan_Stage_4_Forward_Wet_GroupS", "Japan_Stage_4_Forward_Dry_GroupS", "Japan_Stage_4_Reverse_Wet_GroupS", "Japan_Stage_4_Reverse_Dry_GroupS",
            "Japan_Stage_4_Forward_Wet_GroupA", "Japan_Stage_4_Forward_Dry_GroupA", "Japan_Stage_4_Reverse_Wet_GroupA", "Japan_Stage_4_Reverse_Dry_GroupA",
            "Japan_Stage_4_Forward_Wet_Bonus_Vans", "Japan_Stage_4_Forward_Dry_Bonus_Vans", "Japan_Stage_4_Reverse_Wet_Bonus_Vans", "Japan_Stage_4_Reverse_Dry_Bonus_Vans",
            "Japan_Stage_4_Forward_Wet_Bonus_Monkey", "Japan_Stage_4_Forward_Dry_Bonus_Monkey", "Japan_Stage_4_Reverse_Wet_Bonus_Monkey", "Japan_Stage_4_Reverse_Dry_Bonus_Monkey",
            "Japan_Stage_4_Forward_Wet_Bonus_Dakar", "Japan_Stage_4_Forward_Dry_Bonus_Dakar", "Japan_Stage_4_Reverse_Wet_Bonus_Dakar", "Japan_Stage_4_Reverse_Dry_Bonus_Dakar",
            "Japan_Stage_4_Forward_Wet_Bonus_Logging", "Japan_Stage_4_Forward_Dry_Bonus_Logging", "Japan_Stage_4_Reverse_Wet_Bonus_Logging", "Japan_Stage_4_Reverse_Dry_Bonus_Logging",
            //5
            "Japan_Stage_5_Forward_Wet_60s", "Japan_Stage_5_Forward_Dry_60s", "Japan_Stage_5_Reverse_Wet_60s", "Japan_Stage_5_Reverse_Dry_60s",
            "Japan_Stage_5_Forward_Wet_70s", "Japan_Stage_5_Forward_Dry_70s", "Japan_Stage_5_Reverse_Wet_70s", "Japan_Stage_5_Reverse_Dry_70s",
            "Japan_Stage_5_Forward_Wet_80s", "Japan_Stage_5_Forward_Dry_80s", "Japan_Stage_5_Reverse_Wet_80s", "Japan_Stage_5_Reverse_Dry_80s",
            "Japan_Stage_5_Forward_Wet_GroupB", "Japan_Stage_5_Forward_Dry_GroupB", "Japan_Stage_5_Reverse_Wet_GroupB", "Japan_Stage_5_Reverse_Dry_GroupB",
            "Japan_Stage_5_Forward_Wet_GroupS", "Japan_Stage_5_Forward_Dry_GroupS", "Japan_Stage_5_Reverse_Wet_GroupS", "Japan_Stage_5_Reverse_Dry_GroupS",
            "Japan_Stage_5_Forward_Wet_GroupA", "Japan_Stage_5_Forward_Dry_GroupA", "Japan_Stage_5_Reverse_Wet_GroupA", "Japan_Stage_5_Reverse_Dry_GroupA",
            "Japan_Stage_5_Forward_Wet_Bonus_Vans", "Japan_Stage_5_Forward_Dry_Bonus_Vans", "Japan_Stage_5_Reverse_Wet_Bonus_Vans", "Japan_Stage_5_Reverse_Dry_Bonus_Vans",
            "Japan_Stage_5_Forward_Wet_Bonus_Monkey", "Japan_Stage_5_Forward_Dry_Bonus_Monkey", "Japan_Stage_5_Reverse_Wet_Bonus_Monkey", "Japan_Stage_5_Reverse_Dry_Bonus_Monkey",
            "Japan_Stage_5_Forward_Wet_Bonus_Dakar", "Japan_Stage_5_Forward_Dry_Bonus_Dakar", "Japan_Stage_5_Reverse_Wet_Bonus_Dakar", "Japan_Stage_5_Reverse_Dry_Bonus_Dakar",
            "Japan_Stage_5_Forward_Wet_Bonus_Logging", "Japan_Stage_5_Forward_Dry_Bonus_Logging", "Japan_Stage_5_Reverse_Wet_Bonus_Logging", "Japan_Stage_5_Reverse_Dry_Bonus_Logging",
            //6
            "Japan_Stage_6_Forward_Wet_60s", "Japan_Stage_6_Forward_Dry_60s", "Japan_Stage_6_Reverse_Wet_60s", "Japan_Stage_6_Reverse_Dry_60s",
            "Japan_Stage_6_Forward_Wet_70s", "Japan_Stage_6_Forward_Dry_70s", "Japan_Stage_6_Reverse_Wet_70s", "Japan_Stage_6_Reverse_Dry_70s",
            "Japan_Stage_6_Forward_Wet_80s", "Japan_Stage_6_Forward_Dry_80s", "Japan_Stage_6_Reverse_Wet_80s", "Japan_Stage_6_Reverse_Dry_80s",
            "Japan_Stage_6_Forward_Wet_GroupB", "Japan_Stage_6_Forward_Dry_GroupB", "Japan_Stage_6_Reverse_Wet_GroupB", "Japan_Stage_6_Reverse_Dry_GroupB",
            "Japan_Stage_6_Forward_Wet_GroupS", "Japan_Stage_6_Forward_Dry_GroupS", "Japan_Stage_6_Reverse_Wet_GroupS", "Japan_Stage_6_Reverse_Dry_GroupS",
            "Japan_Stage_6_Forward_Wet_GroupA", "Japan_Stage_6_Forward_Dry_GroupA", "Japan_Stage_6_Reverse_Wet_GroupA", "Japan_Stage_6_Reverse_Dry_GroupA",
            "Japan_Stage_6_Forward_Wet_Bonus_Vans", "Japan_Stage_6_Forward_Dry_Bonus_Vans", "Japan_Stage_6_Reverse_Wet_Bonus_Vans", "Japan_Stage_6_Reverse_Dry_Bonus_Vans",
            "Japan_Stage_6_Forward_Wet_Bonus_Monkey", "Japan_Stage_6_Forward_Dry_Bonus_Monkey", "Japan_Stage_6_Reverse_Wet_Bonus_Monkey", "Japan_Stage_6_Reverse_Dry_Bonus_Monkey",
            "Japan_Stage_6_Forward_Wet_Bonus_Dakar", "Japan_Stage_6_Forward_Dry_Bonus_Dakar", "Japan_Stage_6_Reverse_Wet_Bonus_Dakar", "Japan_Stage_6_Reverse_Dry_Bonus_Dakar",
            "Japan_Stage_6_Forward_Wet_Bonus_Logging", "Japan_Stage_6_Forward_Dry_Bonus_Logging", "Japan_Stage_6_Reverse_Wet_Bonus_Logging", "Japan_Stage_6_Reverse_Dry_Bonus_Logging",

            //Germany stages
            //1
            "Germany_Stage_1_Forward_Wet_60s", "Germany_Stage_1_Forward_Dry_60s", "Germany_Stage_1_Reverse_Wet_60s", "Germany_Stage_1_Reverse_Dry_60s",
            "Germany_Stage_1_Forward_Wet_70s", "Germany_Stage_1_Forward_Dry_70s", "Germany_Stage_1_Reverse_Wet_70s", "Germany_Stage_1_Reverse_Dry_70s",
            "Germany_Stage_1_Forward_Wet_80s", "Germany_Stage_1_Forward_Dry_80s", "Germany_Stage_1_Reverse_Wet_80s", "Germany_Stage_1_Reverse_Dry_80s",
            "Germany_Stage_1_Forward_Wet_GroupB", "Germany_Stage_1_Forward_Dry_GroupB", "Germany_Stage_1_Reverse_Wet_GroupB", "Germany_Stage_1_Reverse_Dry_GroupB",
            "Germany_Stage_1_Forward_Wet_GroupS", "Germany_Stage_1_Forward_Dry_GroupS", "Germany_Stage_1_Reverse_Wet_GroupS", "Germany_Stage_1_Reverse_Dry_GroupS",
            "Germany_Stage_1_Forward_Wet_GroupA", "Germany_Stage_1_Forward_Dry_GroupA", "Germany_Stage_1_Reverse_Wet_GroupA", "Germany_Stage_1_Reverse_Dry_GroupA",
            "Germany_Stage_1_Forward_Wet_Bonus_Vans", "Germany_Stage_1_Forward_Dry_Bonus_Vans", "Germany_Stage_1_Reverse_Wet_Bonus_Vans", "Germany_Stage_1_Reverse_Dry_Bonus_Vans",
            "Germany_Stage_1_Forward_Wet_Bonus_Monkey", "Germany_Stage_1_Forward_Dry_Bonus_Monkey", "Germany_Stage_1_Reverse_Wet_Bonus_Monkey", "Germany_Stage_1_Reverse_Dry_Bonus_Monkey",
            "Germany_Stage_1_Forward_Wet_Bonus_Dakar", "Germany_Stage_1_Forward_Dry_Bonus_Dakar", "Germany_Stage_1_Reverse_Wet_Bonus_Dakar", "Germany_Stage_1_Reverse_Dry_Bonus_Dakar",
            "Germany_Stage_1_Forward_Wet_Bonus_Logging", "Germany_Stage_1_Forward_Dry_Bonus_Logging", "Germany_Stage_1_Reverse_Wet_Bonus_Logging", "Germany_Stage_1_Reverse_Dry_Bonus_Logging",
            //2
            "Germany_Stage_2_Forward_Wet_60s", "Germany_Stage_2_Forward_Dry_60s", "Germany_Stage_2_Reverse_Wet_60s", "Germany_Stage_2_Reverse_Dry_60s",
            "Germany_Stage_2_Forward_Wet_70s", "Germany_Stage_2_Forward_Dry_70s", "Germany_Stage_2_Reverse_Wet_70s", "Germany_Stage_2_Reverse_Dry_70s",
            "Germany_Stage_2_Forward_Wet_80s", "Germany_Stage_2_Forward_Dry_80s", "Germany_Stage_2_Reverse_Wet_80s", "Germany_Stage_2_Reverse_Dry_80s",
            "Germany_Stage_2_Forward_Wet_GroupB", "Germany_Stage_2_Forward_Dry_GroupB", "Germany_Stage_2_Reverse_Wet_GroupB", "Germany_Stage_2_Reverse_Dry_GroupB",
            "Germany_Stage_2_Forward_Wet_GroupS", "Germany_Stage_2_Forward_Dry_GroupS", "Germany_Stage_2_Reverse_Wet_GroupS", "Germany_Stage_2_Reverse_Dry_GroupS",
            "Germany_Stage_2_Forward_Wet_GroupA", "Germany_Stage_2_Forward_Dry_GroupA", "Germany_Stage_2_Reverse_Wet_GroupA", "Germany_Stage_2_Reverse_Dry_GroupA",
            "Germany_Stage_2_Forward_Wet_Bonus_Vans", "Germany_Stage_2_Forward_Dry_Bonus_Vans", "Germany_Stage_2_Reverse_Wet_Bonus_Vans", "Germany_Stage_2_Reverse_Dry_Bonus_Vans",
            "Germany_Stage_2_Forward_Wet_Bonus_Monkey", "Germany_Stage_2_Forward_Dry_Bonus_Monkey", "Germany_Stage_2_Reverse_Wet_Bonus_Monkey", "Germany_Stage_2_Reverse_Dry_Bonus_Monkey",
            "Germany_Stage_2_Forward_Wet_Bonus_Dakar", "Germany_Stage_2_Forward_Dry_Bonus_Dakar", "Germany_Stage_2_Reverse_Wet_Bonus_Dakar", "Germany_Stage_2_Reverse_Dry_Bonus_Dakar",
            "Germany_Stage_2_Forward_Wet_Bonus_Logging", "Germany_Stage_2_Forward_Dry_Bonus_Logging", "Germany_Stage_2_Reverse_Wet_Bonus_Logging", "Germany_Stage_2_Reverse_Dry_Bonus_Logging",
            //3
            "Germany_Stage_3_Forward_Wet_60s", "Germany_Stage_3_Forward_Dry_60s", "Germany_Stage_3_Reverse_Wet_60s", "Germany_Stage_3_Reverse_Dry_60s",
            "Germany_Stage_3_Forward_Wet_70s", "Germany_Stage_3_Forward_Dry_70s", "Germany_Stage_3_Reverse_Wet_70s", "Germany_Stage_3_Reverse_Dry_70s",
            "Germany_Stage_3_Forward_Wet_80s", "Germany_Stage_3_Forward_Dry_80s", "Germany_Stage_3_Reverse_Wet_80s", "Germany_Stage_3_Reverse_Dry_80s",
            "Germany_Stage_3_Forward_Wet_GroupB", "Germany_Stage_3_Forward_Dry_GroupB", "Germany_Stage_3_Reverse_Wet_GroupB", "Germany_Stage_3_Reverse_Dry_GroupB",
            "Germany_Stage_3_Forward_Wet_GroupS", "Germany_Stage_3_Forward_Dry_GroupS", "Germany_Stage_3_Reverse_Wet_GroupS", "Germany_Stage_3_Reverse_Dry_GroupS",
            "Germany_Stage_3_Forward_Wet_GroupA", "Germany_Stage_3_Forward_Dry_GroupA", "Germany_Stage_3_Reverse_Wet_GroupA", "Germany_Stage_3_Reverse_Dry_GroupA",
            "Germany_Stage_3_Forward_Wet_Bonus_Vans", "Germany_Stage_3_Forward_Dry_Bonus_Vans", "Germany_Stage_3_Reverse_Wet_Bonus_Vans", "Germany_Stage_3_Reverse_Dry_Bonus_Vans",
            "Germany_Stage_3_Forward_Wet_Bonus_Monkey", "Germany_Stage_3_Forward_Dry_Bonus_Monkey", "Germany_Stage_3_Reverse_Wet_Bonus_Monkey", "Germany_Stage_3_Reverse_Dry_Bonus_Monkey",
            "Germany_Stage_3_Forward_Wet_Bonus_Dakar", "Germany_Stage_3_Forward_Dry_Bonus_Dakar", "Germany_Stage_3_Reverse_Wet_Bonus_Dakar", "Germany_Stage_3_Reverse_Dry_Bonus_Dakar",
            "Germany_Stage_3_Forward_Wet_Bonus_Logging", "Germany_Stage_3_Forward_Dry_Bonus_Logging", "Germany_Stage_3_Reverse_Wet_Bonus_Logging", "Germany_Stage_3_Reverse_Dry_Bonus_Logging",
            //4
            "Germany_Stage_4_Forward_Wet_60s", "Germany_Stage_4_Forward_Dry_60s", "Germany_Stage_4_Reverse_Wet_60s", "Germany_Stage_4_Reverse_Dry_60s",
            "Germany_Stage_4_Forward_Wet_70s", "Germany_Stage_4_Forward_Dry_70s", "Germany_Stage_4_Reverse_Wet_70s", "Germany_Stage_4_Reverse_Dry_70s",
            "Germany_Stage_4_Forward_Wet_80s", "Germany_Stage_4_Forward_Dry_80s", "Germany_Stage_4_Reverse_Wet_80s", "Germany_Stage_4_Reverse_Dry_80s",
            "Germany_Stage_4_Forward_Wet_GroupB", "Germany_Stage_4_Forward_Dry_GroupB", "Germany_Stage_4_Reverse_Wet_GroupB", "Germany_Stage_4_Reverse_Dry_GroupB",
            "Germany_Stage_4_Forward_Wet_GroupS", "Germany_Stage_4_Forward_Dry_GroupS", "Germany_Stage_4_Reverse_Wet_GroupS", "Germany_Stage_4_Reverse_Dry_GroupS",
            "Germany_Stage_4_Forward_Wet_GroupA", "Germany_Stage_4_Forward_Dry_GroupA", "Germany_Stage_4_Reverse_Wet_GroupA", "Germany_Stage_4_Reverse_Dry_GroupA",
            "Germany_Stage_4_Forward_Wet_Bonus_Vans", "Germany_Stage_4_Forward_Dry_Bonus_Vans", "Germany_Stage_4_Reverse_Wet_Bonus_Vans", "Germany_Stage_4_Reverse_Dry_Bonus_Vans",
            "Germany_Stage_4_Forward_Wet_Bonus_Monkey", "Germany_Stage_4_Forward_Dry_Bonus_Monkey", "Germany_Stage_4_Reverse_Wet_Bonus_Monkey", "Germany_Stage_4_Reverse_Dry_Bonus_Monkey",
            "Germany_Stage_4_Forward_Wet_Bonus_Dakar", "Germany_Stage_4_Forward_Dry_Bonus_Dakar", "Germany_Stage_4_Reverse_Wet_Bonus_Dakar", "Germany_Stage_4_Reverse_Dry_Bonus_Dakar",
            "Germany_Stage_4_Forward_Wet_Bonus_Logging", "Germany_Stage_4_Forward_Dry_Bonus_Logging", "Germany_Stage_4_Reverse_Wet_Bonus_Logging", "Germany_Stage_4_Reverse_Dry_Bonus_Logging",
            //5
            "Germany_Stage_5_Forward_Wet_60s", "Germany_Stage_5_Forward_Dry_60s", "Germany_Stage_5_Reverse_Wet_60s", "Germany_Stage_5_Reverse_Dry_60s",
            "Germany_Stage_5_Forward_Wet_70s", "Germany_Stage_5_Forward_Dry_70s", "Germany_Stage_5_Reverse_Wet_70s", "Germany_Stage_5_Reverse_Dry_70s",
            "Germany_Stage_5_Forward_Wet_80s", "Germany_Stage_5_Forward_Dry_80s", "Germany_Stage_5_Reverse_Wet_80s", "Germany_Stage_5_Reverse_Dry_80s",
            "Germany_Stage_5_Forward_Wet_GroupB", "Germany_Stage_5_Forward_Dry_GroupB", "Germany_Stage_5_Reverse_Wet_GroupB", "Germany_Stage_5_Reverse_Dry_GroupB",
            "Germany_Stage_5_Forward_Wet_GroupS", "Germany_Stage_5_Forward_Dry_GroupS", "Germany_Stage_5_Reverse_Wet_GroupS", "Germany_Stage_5_Reverse_Dry_GroupS",
            "Germany_Stage_5_Forward_Wet_GroupA", "Germany_Stage_5_Forward_Dry_GroupA", "Germany_Stage_5_Reverse_Wet_GroupA", "Germany_Stage_5_Reverse_Dry_GroupA",
            "Germany_Stage_5_Forward_Wet_Bonus_Vans", "Germany_Stage_5_Forward_Dry_Bonus_Vans", "Germany_Stage_5_Reverse_Wet_Bonus_Vans", "Germany_Stage_5_Reverse_Dry_Bonus_Vans",
            "Germany_Stage_5_Forward_Wet_Bonus_Monkey", "Germany_Stage_5_Forward_Dry_Bonus_Monkey", "Germany_Stage_5_Reverse_Wet_Bonus_Monkey", "Germany_Stage_5_Reverse_Dry_Bonus_Monkey",
            "Germany_Stage_5_Forward_Wet_Bonus_Dakar", "Germany_Stage_5_Forward_Dry_Bonus_Dakar", "Germany_Stage_5_Reverse_Wet_Bonus_Dakar", "Germany_Stage_5_Reverse_Dry_Bonus_Dakar",
            "Germany_Stage_5_Forward_Wet_Bonus_Logging", "Germany_Stage_5_Forward_Dry_Bonus_Logging", "Germany_Stage_5_Reverse_Wet_Bonus_Logging", "Germany_Stage_5_Reverse_Dry_Bonus_Logging",
            //6
            "Germany_Stage_6_Forward_Wet_60s", "Germany_Stage_6_Forward_Dry_60s", "Germany_Stage_6_Reverse_Wet_60s", "Germany_Stage_6_Reverse_Dry_60s",
            "Germany_Stage_6_Forward_Wet_70s", "Germany_Stage_6_Forward_Dry_70s", "Germany_Stage_6_Reverse_Wet_70s", "Germany_Stage_6_Reverse_Dry_70s",
            "Germany_Stage_6_Forward_Wet_80s", "Germany_Stage_6_Forward_Dry_80s", "Germany_Stage_6_Reverse_Wet_80s", "Germany_Stage_6_Reverse_Dry_80s",
            "Germany_Stage_6_Forward_Wet_GroupB", "Germany_Stage_6_Forward_Dry_GroupB", "Germany_Stage_6_Reverse_Wet_GroupB", "Germany_Stage_6_Reverse_Dry_GroupB",
            "Germany_Stage_6_Forward_Wet_GroupS", "Germany_Stage_6_Forward_Dry_GroupS", "Germany_Stage_6_Reverse_Wet_GroupS", "Germany_Stage_6_Reverse_Dry_GroupS",
            "Germany_Stage_6_Forward_Wet_GroupA", "Germany_Stage_6_Forward_Dry_GroupA", "Germany_Stage_6_Reverse_Wet_GroupA", "Germany_Stage_6_Reverse_Dry_GroupA",
            "Germany_Stage_6_Forward_Wet_Bonus_Vans", "Germany_Stage_6_Forward_Dry_Bonus_Vans", "Germany_Stage_6_Reverse_Wet_Bonus_Vans", "Germany_Stage_6_Reverse_Dry_Bonus_Vans",
            "Germany_Stage_6_Forward_Wet_Bonus_Monkey", "Germany_Stage_6_Forward_Dry_Bonus_Monkey", "Germany_Stage_6_Reverse_Wet_Bonus_Monkey", "Germany_Stage_6_Reverse_Dry_Bonus_Monkey",
            "Germany_Stage_6_Forward_Wet_Bonus_Dakar", "Germany_Stage_6_Forward_Dry_Bonus_Dakar", "Germany_Stage_6_Reverse_Wet_Bonus_Dakar", "Germany_Stage_6_Reverse_Dry_Bonus_Dakar",
            "Germany_Stage_6_Forward_Wet_Bonus_Logging", "Germany_Stage_6_Forward_Dry_Bonus_Logging", "Germany_Stage_6_Reverse_Wet_Bonus_Logging", "Germany_Stage_6_Reverse_Dry_Bonus_Logging",

            //Norway stages
            //1
            "Norway_Stage_1_Forward_Wet_60s", "Norway_Stage_1_Forward_Dry_60s", "Norway_Stage_1_Reverse_Wet_60s", "Norway_Stage_1_Reverse_Dry_60s",
            "Norway_Stage_1_Forward_Wet_70s", "Norway_Stage_1_Forward_Dry_70s", "Norway_Stage_1_Reverse_Wet_70s", "Norway_Stage_1_Reverse_Dry_70s",
            "Norway_Stage_1_Forward_Wet_80s", "Norway_Stage_1_Forward_Dry_80s", "Norway_Stage_1_Reverse_Wet_80s", "Norway_Stage_1_Reverse_Dry_80s",
            "Norway_Stage_1_Forward_Wet_GroupB", "Norway_Stage_1_Forward_Dry_GroupB", "Norway_Stage_1_Reverse_Wet_GroupB", "Norway_Stage_1_Reverse_Dry_GroupB",
            "Norway_Stage_1_Forward_Wet_GroupS", "Norway_Stage_1_Forward_Dry_GroupS", "Norway_Stage_1_Reverse_Wet_GroupS", "Norway_Stage_1_Reverse_Dry_GroupS",
            "Norway_Stage_1_Forward_Wet_GroupA", "Norway_Stage_1_Forward_Dry_GroupA", "Norway_Stage_1_Reverse_Wet_GroupA", "Norway_Stage_1_Reverse_Dry_GroupA",
            "Norway_Stage_1_Forward_Wet_Bonus_Vans", "Norway_Stage_1_Forward_Dry_Bonus_Vans", "Norway_Stage_1_Reverse_Wet_Bonus_Vans", "Norway_Stage_1_Reverse_Dry_Bonus_Vans",
            "Norway_Stage_1_Forward_Wet_Bonus_Monkey", "Norway_Stage_1_Forward_Dry_Bonus_Monkey", "Norway_Stage_1_Reverse_Wet_Bonus_Monkey", "Norway_Stage_1_Reverse_Dry_Bonus_Monkey",
            "Norway_Stage_1_Forward_Wet_Bonus_Dakar", "Norway_Stage_1_Forward_Dry_Bonus_Dakar", "Norway_Stage_1_Reverse_Wet_Bonus_Dakar", "Norway_Stage_1_Reverse_Dry_Bonus_Dakar",
            "Norway_Stage_1_Forward_Wet_Bonus_Logging", "Norway_Stage_1_Forward_Dry_Bonus_Logging", "Norway_Stage_1_Reverse_Wet_Bonus_Logging", "Norway_Stage_1_Reverse_Dry_Bonus_Logging",
            //2
            "Norway_Stage_2_Forward_Wet_60s", "Norway_Stage_2_Forward_Dry_60s", "Norway_Stage_2_Reverse_Wet_60s", "Norway_Stage_2_Reverse_Dry_60s",
            "Norway_Stage_2_Forward_Wet_70s", "Norway_Stage_2_Forward_Dry_70s", "Norway_Stage_2_Reverse_Wet_70s", "Norway_Stage_2_Reverse_Dry_70s",
            "Norway_Stage_2_Forward_Wet_80s", "Norway_Stage_2_Forward_Dry_80s", "Norway_Stage_2_Reverse_Wet_80s", "Norway_Stage_2_Reverse_Dry_80s",
            "Norway_Stage_2_Forward_Wet_GroupB", "Norway_Stage_2_Forward_Dry_GroupB", "Norway_Stage_2_Reverse_Wet_GroupB", "Norway_Stage_2_Reverse_Dry_GroupB",
            "Norway_Stage_2_Forward_Wet_GroupS", "Norway_Stage_2_Forward_Dry_GroupS", "Norway_Stage_2_Reverse_Wet_GroupS", "Norway_Stage_2_Reverse_Dry_GroupS",
            "Norway_Stage_2_Forward_Wet_GroupA", "Norway_Stage_2_Forward_Dry_GroupA", "Norway_Stage_2_Reverse_Wet_GroupA", "Norway_Stage_2_Reverse_Dry_GroupA",
            "Norway_Stage_2_Forward_Wet_Bonus_Vans", "Norway_Stage_2_Forward_Dry_Bonus_Vans", "Norway_Stage_2_Reverse_Wet_Bonus_Vans", "Norway_Stage_2_Reverse_Dry_Bonus_Vans",
            "Norway_Stage_2_Forward_Wet_Bonus_Monkey", "Norway_Stage_2_Forward_Dry_Bonus_Monkey", "Norway_Stage_2_Reverse_Wet_Bonus_Monkey", "Norway_Stage_2_Reverse_Dry_Bonus_Monkey",
            "Norway_Stage_2_Forward_Wet_Bonus_Dakar", "Norway_Stage_2_Forward_Dry_Bonus_Dakar", "Norway_Stage_2_Reverse_Wet_Bonus_Dakar", "Norway_Stage_2_Reverse_Dry_Bonus_Dakar",
            "Norway_Stage_2_Forward_Wet_Bonus_Logging", "Norway_Stage_2_Forward_Dry_Bonus_Logging", "Norway_Stage_2_Reverse_Wet_Bonus_Logging", "Norway_Stage_2_Reverse_Dry_Bonus_Logging",
            //3
            "Norway_Stage_3_Forward_Wet_60s", "Norway_Stage_3_Forward_Dry_60s", "Norway_Stage_3_Reverse_Wet_60s", "Norway_Stage_3_Reverse_Dry_60s",
            "Norway_Stage_3_Forward_Wet_70s", "Norway_Stage_3_Forward_Dry_70s", "Norway_Stage_3_Reverse_Wet_70s", "Norway_Stage_3_Reverse_Dry_70s",
            "Norway_Stage_3_Forward_Wet_80s", "Norway_Stage_3_Forward_Dry_80s", "Norway_Stage_3_Reverse_Wet_80s", "Norway_Stage_3_Reverse_Dry_80s",
            "Norway_Stage_3_Forward_Wet_GroupB", "Norway_Stage_3_Forward_Dry_GroupB", "Norway_Stage_3_Reverse_Wet_GroupB", "Norway_Stage_3_Reverse_Dry_GroupB",
            "Norway_Stage_3_Forward_Wet_GroupS", "Norway_Stage_3_Forward_Dry_GroupS", "Norway_Stage_3_Reverse_Wet_GroupS", "Norway_Stage_3_Reverse_Dry_GroupS",
            "Norway_Stage_3_Forward_Wet_GroupA", "Norway_Stage_3_Forward_Dry_GroupA", "Norway_Stage_3_Reverse_Wet_GroupA", "Norway_Stage_3_Reverse_Dry_GroupA",
            "Norway_Stage_3_Forward_Wet_Bonus_Vans", "Norway_Stage_3_Forward_Dry_Bonus_Vans", "Norway_Stage_3_Reverse_Wet_Bonus_Vans", "Norway_Stage_3_Reverse_Dry_Bonus_Vans",
            "Norway_Stage_3_Forward_Wet_Bonus_Monkey", "Norway_Stage_3_Forward_Dry_Bonus_Monkey", "Norway_Stage_3_Reverse_Wet_Bonus_Monkey", "Norway_Stage_3_Reverse_Dry_Bonus_Monkey",
            "Norway_Stage_3_Forward_Wet_Bonus_Dakar", "Norway_Stage_3_Forward_Dry_Bonus_Dakar", "Norway_Stage_3_Reverse_Wet_Bonus_Dakar", "Norway_Stage_3_Reverse_Dry_Bonus_Dakar",
            "Norway_Stage_3_Forward_Wet_Bonus_Logging", "Norway_Stage_3_Forward_Dry_Bonus_Logging", "Norway_Stage_3_Reverse_Wet_Bonus_Logging", "Norway_Stage_3_Reverse_Dry_Bonus_Logging",
            //4
            "Norway_Stage_4_Forward_Wet_60s", "Norway_Stage_4_Forward_Dry_60s", "Norway_Stage_4_Reverse_Wet_60s", "Norway_Stage_4_Reverse_Dry_60s",
            "Norway_Stage_4_Forward_Wet_70s", "Norway_Stage_4_Forward_Dry_70s", "Norway_Stage_4_Reverse_Wet_70s", "Norway_Stage_4_Reverse_Dry_70s",
            "Norway_Stage_4_Forward_Wet_80s", "Norway_Stage_4_Forward_Dry_80s", "Norway_Stage_4_Reverse_Wet_80s", "Norway_Stage_4_Reverse_Dry_80s",
            "Norway_Stage_4_Forward_Wet_GroupB", "Norway_Stage_4_Forward_Dry_GroupB", "Norway_Stage_4_Reverse_Wet_GroupB", "Norway_Stage_4_Reverse_Dry_GroupB",
            "Norway_Stage_4_Forward_Wet_GroupS", "Norway_Stage_4_Forward_Dry_GroupS", "Norway_Stage_4_Reverse_Wet_GroupS", "Norway_Stage_4_Reverse_Dry_GroupS",
            "Norway_Stage_4_Forward_Wet_GroupA", "Norway_Stage_4_Forward_Dry_GroupA", "Norway_Stage_4_Reverse_Wet_GroupA", "Norway_Stage_4_Reverse_Dry_GroupA",
            "Norway_Stage_4_Forward_Wet_Bonus_Vans", "Norway_Stage_4_Forward_Dry_Bonus_Vans", "Norway_Stage_4_Reverse_Wet_Bonus_Vans", "Norway_Stage_4_Reverse_Dry_Bonus_Vans",
            "Norway_Stage_4_Forward_Wet_Bonus_Monkey", "Norway_Stage_4_Forward_Dry_Bonus_Monkey", "Norway_Stage_4_Reverse_Wet_Bonus_Monkey", "Norway_Stage_4_Reverse_Dry_Bonus_Monkey",
            "Norway_Stage_4_Forward_Wet_Bonus_Dakar", "Norway_Stage_4_Forward_Dry_Bonus_Dakar", "Norway_Stage_4_Reverse_Wet_Bonus_Dakar", "Norway_Stage_4_Reverse_Dry_Bonus_Dakar",
            "Norway_Stage_4_Forward_Wet_Bonus_Logging", "Norway_Stage_4_Forward_Dry_Bonus_Logging", "Norway_Stage_4_Reverse_Wet_Bonus_Logging", "Norway_Stage_4_Reverse_Dry_Bonus_Logging",
            //5
            "Norway_Stage_5_Forward_Wet_60s", "Norway_Stage_5_Forward_Dry_60s", "Norway_Stage_5_Reverse_Wet_60s", "Norway_Stage_5_Reverse_Dry_60s",
            "Norway_Stage_5_Forward_Wet_70s", "Norway_Stage_5_Forward_Dry_70s", "Norway_Stage_5_Reverse_Wet_70s", "Norway_Stage_5_Reverse_Dry_70s",
            "Norway_Stage_5_Forward_Wet_80s", "Norway_Stage_5_Forward_Dry_80s", "Norway_Stage_5_Reverse_Wet_80s", "Norway_Stage_5_Reverse_Dry_80s",
            "Norway_Stage_5_Forward_Wet_GroupB", "Norway_Stage_5_Forward_Dry_GroupB", "Norway_Stage_5_Reverse_Wet_GroupB", "Norway_Stage_5_Reverse_Dry_GroupB",
            "Norway_Stage_5_Forward_Wet_GroupS", "Norway_Stage_5_Forward_Dry_GroupS", "Norway_Stage_5_Reverse_Wet_GroupS", "Norway_Stage_5_Reverse_Dry_GroupS",
            "Norway_Stage_5_Forward_Wet_GroupA", "Norway_Stage_5_Forward_Dry_GroupA", "Norway_Stage_5_Reverse_Wet_GroupA", "Norway_Stage_5_Reverse_Dry_GroupA",
            "Norway_Stage_5_Forward_Wet_Bonus_Vans", "Norway_Stage_5_Forward_Dry_Bonus_Vans", "Norway_Stage_5_Reverse_Wet_Bonus_Vans", "Norway_Stage_5_Reverse_Dry_Bonus_Vans",
            "Norway_Stage_5_Forward_Wet_Bonus_Monkey", "Norway_Stage_5_Forward_Dry_Bonus_Monkey", "Norway_Stage_5_Reverse_Wet_Bonus_Monkey", "Norway_Stage_5_Reverse_Dry_Bonus_Monkey",
            "Norway_Stage_5_Forward_Wet_Bonus_Dakar", "Norway_Stage_5_Forward_Dry_Bonus_Dakar", "Norway_Stage_5_Reverse_Wet_Bonus_Dakar", "Norway_Stage_5_Reverse_Dry_Bonus_Dakar",
            "Norway_Stage_5_Forward_Wet_Bonus_Logging", "Norway_Stage_5_Forward_Dry_Bonus_Logging", "Norway_Stage_5_Reverse_Wet_Bonus_Logging", "Norway_Stage_5_Reverse_Dry_Bonus_Logging",
            //6
            "Norway_Stage_6_Forward_Wet_60s", "Norway_Stage_6_Forward_Dry_60s", "Norway_Stage_6_Reverse_Wet_60s", "Norway_Stage_6_Reverse_Dry_60s",
            "Norway_Stage_6_Forward_Wet_70s", "Norway_Stage_6_Forward_Dry_70s", "Norway_Stage_6_Reverse_Wet_70s", "Norway_Stage_6_Reverse_Dry_70s",
            "Norway_Stage_6_Forward_Wet_80s", "Norway_Stage_6_Forward_Dry_80s", "Norway_Stage_6_Reverse_Wet_80s", "Norway_Stage_6_Reverse_Dry_80s",
            "Norway_Stage_6_Forward_Wet_GroupB", "Norway_Stage_6_Forward_Dry_GroupB", "Norway_Stage_6_Reverse_Wet_GroupB", "Norway_Stage_6_Reverse_Dry_GroupB",
            "Norway_Stage_6_Forward_Wet_GroupS", "Norway_Stage_6_Forward_Dry_GroupS", "Norway_Stage_6_Reverse_Wet_GroupS", "Norway_Stage_6_Reverse_Dry_GroupS",
            "Norway_Stage_6_Forward_Wet_GroupA", "Norway_Stage_6_Forward_Dry_GroupA", "Norway_Stage_6_Reverse_Wet_GroupA", "Norway_Stage_6_Reverse_Dry_GroupA",
            "Norway_Stage_6_Forward_Wet_Bonus_Vans", "Norway_Stage_6_Forward_Dry_Bonus_Vans", "Norway_Stage_6_Reverse_Wet_Bonus_Vans", "Norway_Stage_6_Reverse_Dry_Bonus_Vans",
            "Norway_Stage_6_Forward_Wet_Bonus_Monkey", "Norway_Stage_6_Forward_Dry_Bonus_Monkey", "Norway_Stage_6_Reverse_Wet_Bonus_Monkey", "Norway_Stage_6_Reverse_Dry_Bonus_Monkey",
            "Norway_Stage_6_Forward_Wet_Bonus_Dakar", "Norway_Stage_6_Forward_Dry_Bonus_Dakar", "Norway_Stage_6_Reverse_Wet_Bonus_Dakar", "Norway_Stage_6_Reverse_Dry_Bonus_Dakar",
            "Norway_Stage_6_Forward_Wet_Bonus_Logging", "Norway_Stage_6_Forward_Dry_Bonus_Logging", "Norway_Stage_6_Reverse_Wet_Bonus_Logging", "Norway_Stage_6_Reverse_Dry_Bonus_Logging",
        };

        // Stores the same list object that was just built rather than a copy. From here on, every
        // Add made through RegisterNewLeaderboard lands in this one instance, which starts with
        // Count 1200.
        k_LeaderboardNames = names;
    }

    /// <summary>
    /// Appends each name from LeaderboardNames that is not already in k_LeaderboardNames, keeping
    /// the order in which they appear in the input. It then chooses one of two outcomes: the
    /// platform refresh call if anything was added, or a warning if nothing was. A null argument
    /// throws a NullReferenceException at the first Count read, before anything is added. Each
    /// Contains is a linear scan of the whole shared list, so one call costs roughly input size
    /// times list size comparisons. For example, 10 names checked against 1200 entries means up to
    /// about 12000 string comparisons.
    /// </summary>
    public static void RegisterNewLeaderboard(List<string> LeaderboardNames)
    {
        // Starts false and is set to true by the first name that gets appended; nothing sets it
        // back to false. After the loop it answers only whether at least one name was added, not
        // how many.
        bool newLeaderboards = false;
        // Walks the whole input by index with no early exit, so every missing name is added even
        // after the first one has set the flag. A name repeated inside the input is added on its
        // first occurrence. Its later occurrences then find it via Contains and are skipped, so
        // one call never appends the same name twice.
        for (int i = 0; i < LeaderboardNames.Count; i++)
        {
            // List<string>.Contains compares with the default string equality, which is ordinal
            // and case-sensitive. So "finland_stage_1_forward_wet_60s" counts as new even though
            // the built-in list holds the capitalised form. A null element matches only a null
            // already in the list; otherwise it is appended like any other value.
            if(!k_LeaderboardNames.Contains(LeaderboardNames[i]))
            {
                // Add appends at the end, so the 1200 built-in names keep their positions 0 to
                // 1199. Added names follow in the order they were accepted. For example, the first
                // name ever registered through here lands at index 1200, and the next one at 1201.
                k_LeaderboardNames.Add(LeaderboardNames[i]);
                // Marks that the shared list has grown during this call, which routes execution to
                // the platform call below instead of the warning.
                newLeaderboards = true;
            }
        }

        // The branch depends only on whether at least one name was appended. An input of three
        // names where two already exist and one is new still takes the refresh path. Only an input
        // in which every name already exists takes the warning path. An empty input also takes the
        // warning path, because the loop body never runs and the flag stays false.
        if(newLeaderboards)
        {
            // Platform.Get() is evaluated only on this path, so the warning path never touches it.
            // The argument is the count of the caller's input list. It is neither the number of
            // names just appended nor the new size of k_LeaderboardNames. For example, an input of
            // 3 names of which 1 is new grows the shared list from 1200 to 1201, and
            // RefreshLeaderboardCounts receives 3.
            Platform.Get().RefreshLeaderboardCounts(LeaderboardNames.Count);
        }
        else
        {
            // Reached when nothing was appended. This happens when every input name was already
            // present, and also when the input list was empty, even though the message speaks only
            // of a duplicate. Unity's Debug.LogWarning writes to the log and returns normally. The
            // shared list is left exactly as it was, and no platform call is made.
            UnityEngine.Debug.LogWarning("ignoring adding a duplicate leaderboard");
        }
    }

    /// <summary>
    /// A value type, so assigning or passing a LeaderboardEntry copies all six fields. The
    /// scoreDetails array is copied by reference, though, so two copies share the same array, and
    /// changing an element through one is visible through the other. A default instance has both
    /// strings null, rank and score 0, scoreDetails null and replayDataID 0.
    /// </summary>
    public struct LeaderboardEntry
    {
        /// <summary>
        /// Kept as a string rather than a number, so any matching against another user's ID is
        /// string comparison, and the default value is null.
        /// </summary>
        public string platformUserID;
        public string platformUserName;
        /// <summary>
        /// A plain int with no range check here; default(LeaderboardEntry) leaves it at 0.
        /// </summary>
        public int rank;
        /// <summary>
        /// A plain int with no range check here; default(LeaderboardEntry) leaves it at 0.
        /// </summary>
        public int score;
        /// <summary>
        /// A reference-type field inside a value type. It is null until code assigns an array, and
        /// struct copies share whichever array it points to. Its length is not fixed anywhere in
        /// this type.
        /// </summary>
        public int[] scoreDetails;
        /// <summary>
        /// Unsigned 64-bit, so it cannot hold a negative value; its range is 0 to
        /// 18446744073709551615, and the default is 0.
        /// </summary>
        public ulong replayDataID;
    }

    /// <summary>
    /// Members take implicit values in declaration order: Global 0, AroundUser 1, Friends 2, OnlyMe
    /// 3. default(LeaderboardFilter), like an uninitialised field of this type, is therefore
    /// Global.
    /// </summary>
    public enum LeaderboardFilter
    {
        /// <summary>
        /// Value 0, so it is also the value of any unassigned LeaderboardFilter field.
        /// </summary>
        Global,
        /// <summary>
        /// Value 1.
        /// </summary>
        AroundUser,
        /// <summary>
        /// Value 2.
        /// </summary>
        Friends,
        /// <summary>
        /// Value 3. GhostCarFilterType also has a member named OnlyMe, but there it is 1.
        /// Converting between the two enums through their numbers therefore does not keep the name:
        /// (GhostCarFilterType)(int)LeaderboardFilter.OnlyMe is 3, which names no
        /// GhostCarFilterType member.
        /// </summary>
        OnlyMe,
    }

    /// <summary>
    /// A separate enum from LeaderboardFilter, with its own implicit numbering: None 0, OnlyMe 1,
    /// Global 2. It shares two member names with LeaderboardFilter but not their values.
    /// default(GhostCarFilterType) is None, whereas default(LeaderboardFilter) is Global.
    /// </summary>
    public enum GhostCarFilterType
    {
        /// <summary>
        /// Value 0, so an unassigned GhostCarFilterType field reads as None.
        /// </summary>
        None,
        /// <summary>
        /// Value 1. The same-named LeaderboardFilter.OnlyMe is 3, so a numeric cast between the
        /// enums does not carry this name across.
        /// </summary>
        OnlyMe,
        /// <summary>
        /// Value 2. LeaderboardFilter.Global is 0, and a numeric cast of 2 into LeaderboardFilter
        /// gives Friends rather than Global.
        /// </summary>
        Global,
    }
}
