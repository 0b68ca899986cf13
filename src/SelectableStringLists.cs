/*
 * Provides shared, lazily built lists of display strings for option selectors: off/on, percentage
 * steps at several step sizes, and localized AI difficulty and damage level labels. Each getter
 * checks only its own backing field, but when that field is null it calls InitHelperLists, which
 * rebuilds all seven lists as new instances. Localized labels are read only when the lists are
 * built, so they keep the language that was active at that moment until InitHelperLists runs
 * again. Setters can replace a list, and setting one to null makes the next read of it rebuild
 * every list.
 */
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;

public class SelectableStringLists
{
    /// <summary>
    /// These are static, so every caller receives the same list instances, and adding to or
    /// removing from a returned list changes it for everyone.
    /// </summary>
    static List<string> toggleList;
    static List<string> percentageList_StartAtZeroPercent;
    static List<string> percentageList_StartAtTenPercent;
    static List<string> percentageList_StartAtZeroPercentDouble;
    static List<string> percentageList_StartAtZeroPercentHundred;
    static List<string> aiDifficultyList;
    static List<string> damageLevelList;

    public static List<string> ToggleList 
    { 
        get
        {
            // If this list was set to null, reading it replaces all the other lists too, and
            // callers still holding the old references keep the stale copies.
            if (toggleList == null)
                InitHelperLists();
            return toggleList;
        }
        set => toggleList = value;
    }

    public static List<string> PercentageList_StartAtZeroPercent 
    { 
        get
        {
            if (percentageList_StartAtZeroPercent == null)
                InitHelperLists();
            return percentageList_StartAtZeroPercent;
        }
        set => percentageList_StartAtZeroPercent = value;
    }

    public static List<string> PercentageList_StartAtTenPercent 
    { 
        get
        {
            if (percentageList_StartAtTenPercent == null)
                InitHelperLists();
            return percentageList_StartAtTenPercent;
        }
        set => percentageList_StartAtTenPercent = value;
    }

    public static List<string> PercentageList_StartAtZeroPercentDouble 
    { 
        get
        {
            if (percentageList_StartAtZeroPercentDouble == null)
                InitHelperLists();
            return percentageList_StartAtZeroPercentDouble;
        }
        set => percentageList_StartAtZeroPercentDouble = value;
    }

    public static List<string> PercentageList_StartAtZeroPercentHundred 
    { 
        get
        {
            if (percentageList_StartAtZeroPercentHundred == null)
                InitHelperLists();
            return percentageList_StartAtZeroPercentHundred;
        }
        set => percentageList_StartAtZeroPercentHundred = value;
    }

    public static List<string> AiDifficultyList 
    { 
        get
        {
            if (aiDifficultyList == null)
                InitHelperLists();
            return aiDifficultyList;
        }
        set => aiDifficultyList = value;
    }

    public static List<string> DamageLevelList 
    { 
        get
        {
            if (damageLevelList == null)
                InitHelperLists();
            return damageLevelList;
        }
        set => damageLevelList = value;
    }

    public static void InitHelperLists()
    {
        // Assigning through the setters gives every field a fresh empty list before any is filled,
        // so no null check can trigger a nested rebuild.
        ToggleList = new List<string>();
        PercentageList_StartAtZeroPercent = new List<string>();
        PercentageList_StartAtTenPercent = new List<string>();
        PercentageList_StartAtZeroPercentDouble = new List<string>();
        PercentageList_StartAtZeroPercentHundred = new List<string>();
        AiDifficultyList = new List<string>();
        DamageLevelList = new List<string>();

        // Index 0 is OFF and index 1 is ON, so a selected index can be converted directly to a
        // boolean.
        ToggleList.Add(ScriptLocalization.OFF);
        ToggleList.Add(ScriptLocalization.ON);

        // Eleven entries, "0%" to "100%": index n reads n*10 percent, so index 3 is "30%".
        for (int i = 0; i <= 100; i += 10)
        {
            PercentageList_StartAtZeroPercent.Add(i + "%");
        }

        // Ten entries starting at "10%": index n reads (n+1)*10 percent, so index 0 is "10%" and
        // index 9 is "100%".
        for (int i = 10; i <= 100; i += 10)
        {
            PercentageList_StartAtTenPercent.Add(i + "%");
        }

        // Twenty-one entries in steps of 5: index n reads n*5 percent, so index 3 is "15%".
        for (int i = 0; i <= 100; i = i + 5)
        {
            PercentageList_StartAtZeroPercentDouble.Add(i + "%");
        }

        // 101 entries, where the index equals the percentage, from "0%" to "100%".
        for (int i = 0; i <= 100; i = i + 1)
        {
            PercentageList_StartAtZeroPercentHundred.Add(i + "%");
        }

        // Five entries in order from easy to master; code that stores the selected index depends
        // on this order.
        AiDifficultyList.Add(ScriptLocalization.ai_difficulty_easy);
        AiDifficultyList.Add(ScriptLocalization.ai_difficulty_novice);
        AiDifficultyList.Add(ScriptLocalization.ai_difficulty_normal);
        AiDifficultyList.Add(ScriptLocalization.ai_difficulty_skilled);
        AiDifficultyList.Add(ScriptLocalization.ai_difficulty_master);

        // Five entries from none to severe, with the default level at index 2.
        DamageLevelList.Add(ScriptLocalization.damage_level_none);
        DamageLevelList.Add(ScriptLocalization.damage_level_light);
        DamageLevelList.Add(ScriptLocalization.damage_level_default);
        DamageLevelList.Add(ScriptLocalization.damage_level_heavy);
        DamageLevelList.Add(ScriptLocalization.damage_level_severe);
    }
}
