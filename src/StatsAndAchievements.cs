/*
 * Keeps game stats in a local cache and unlocks achievements from them. IncrementStat adds to the
 * cached value, raises the save and check flags, and marks every achievement tied to that stat.
 * Update then evaluates the marked achievements, unlocks those whose predicate holds, and pushes
 * stats out through SaveStats. Subclasses provide the platform side through the virtual cache, set
 * and unlock hooks; the base versions do nothing. IncrementStat and Update both do nothing while
 * m_bStatsValid is false.
 */
using UnityEngine;
using System.Collections.Generic;

//-----------------------------------------------------------------------------
// Purpose: Base stats & achievement class
//-----------------------------------------------------------------------------
public class StatsAndAchievements : MonoBehaviour
{
    /// <summary>
    /// Entries with a null predicate and stat are never unlocked by Update; they unlock only
    /// through a direct UnlockAchievement call. Several entries share a stat, such as SpinZoneCount
    /// at 5 and 25, so one increment marks both. A count of 5 then unlocks only the first.
    /// </summary>
    protected Achievement_t[] m_Achievements = new Achievement_t[] {
        new Achievement_t(GameAchievementNames.BuzzControlTower, "Maverick", "Buzz the control tower in World 1.", null, null),
        new Achievement_t(GameAchievementNames.GoodSkills, "Good Skills", "Score over 500,000 points in a level.", null, null),
        new Achievement_t(GameAchievementNames.MadSkills, "Mad Skills", "Score over 1,000,000 points in a level.", null, null),
        new Achievement_t(GameAchievementNames.InsaneSkills, "Insane Skills", "Score over 2,000,000 points in a level.", null, null),
        new Achievement_t(GameAchievementNames.MasterDrifer, "Master Drifter", "Completed the game.", null, null),
        new Achievement_t(GameAchievementNames.SakeBombs, "Sake Bombs", "Fall into the water 5 times.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.FellIntoWaterCount) >= 5;
        }, GameStatNames.FellIntoWaterCount),
        new Achievement_t(GameAchievementNames.HoonAirlines, "Hoon Airlines", "Spend 2 minutes airborne in Free-Roam.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Float(GameStatNames.TimeAirborneInFreeRoam) >= 120.0f;
        }, GameStatNames.TimeAirborneInFreeRoam),
        new Achievement_t(GameAchievementNames.DoubleRainbow, "Double Rainbow", "Paint your car 20 times in Free-Roam.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.PaintJobCount) >= 20;
        }, GameStatNames.PaintJobCount),
        new Achievement_t(GameAchievementNames.CubicRuckus, "Bring the Cubic Ruckus", "Smash 100 blocks in Driftkhana & MTN Drift Tracks.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.BlocksSmashedCount) >= 100;
        }, GameStatNames.BlocksSmashedCount),
        new Achievement_t(GameAchievementNames.SpinDoctor, "Spin Doctor", "Complete 5 spin-zones in Driftkhana.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.SpinZoneCount) >= 5;
        }, GameStatNames.SpinZoneCount),
        new Achievement_t(GameAchievementNames.WashingMachine, "Washing Machine", "Complete 25 spin-zones in Driftkhana.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.SpinZoneCount) >= 25;
        }, GameStatNames.SpinZoneCount),
        new Achievement_t(GameAchievementNames.JellyFilledDonuts, "Jelly Donuts", "Complete 5 donuts in Driftkhana.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.DonutCount) >= 5;
        }, GameStatNames.DonutCount),
        new Achievement_t(GameAchievementNames.BaconDonuts, "Bacon Donuts", "Complete 25 donuts in Driftkhana.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.DonutCount) >= 25;
        }, GameStatNames.DonutCount),
        new Achievement_t(GameAchievementNames.TheLongDrift, "The Long Drift", "Do a 10 second continuous drift.", null, null),
        new Achievement_t(GameAchievementNames.DriftLineApprentice, "Drift Line Apprentice", "Complete a perfect drift line.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.PerfectDriftLineCount) >= 1;
        }, GameStatNames.PerfectDriftLineCount),
        new Achievement_t(GameAchievementNames.DriftLineMaster, "Drift Line Master", "Complete 10 perfect drift lines.", (StatsAndAchievements stats) =>
        {
            return stats.GetStat_Int(GameStatNames.PerfectDriftLineCount) >= 10;
        }, GameStatNames.PerfectDriftLineCount),
        new Achievement_t(GameAchievementNames.MultiplierMaster, "Multiplier Master", "Reach a 15x multiplier.", null, null),
        new Achievement_t(GameAchievementNames.MidnightDrifter, "Midnight Drifter", "Unlock a midnight event.", null, null),
        new Achievement_t(GameAchievementNames.MidnightMaster, "Midnight Master", "Complete all 5 event challenges in a midnight event.", null, null),
        new Achievement_t(GameAchievementNames.TheCompletionist, "The Completionist", "Complete all event challenges in the game.", null, null),
    };

    /// <summary>
    /// Gates both IncrementStat and Update until stats are usable.
    /// </summary>
    protected bool m_bStatsValid;
    /// <summary>
    /// Set by an increment and cleared once SaveStats succeeds.
    /// </summary>
    protected bool m_bStoreStats;
    /// <summary>
    /// Set by an increment and cleared after each evaluation pass in Update.
    /// </summary>
    protected bool m_bCheckAchievements;

    /// <summary>
    /// Values are boxed: Int stats hold a boxed int and Float stats a boxed float. Unboxing needs
    /// the exact type, so reading an int as float, or the reverse, throws InvalidCastException.
    /// </summary>
    protected Dictionary<string /* statID */, object /*stat value*/> m_LocalStatsCache = new Dictionary<string, object>(GameStatNames.allStats.Length);

    /// <summary>
    /// Hands each stat to the hook that matches its type. Stats of any other type are skipped. The
    /// base hooks cache nothing.
    /// </summary>
    protected void LoadStats()
    {
        for (int i = 0; i < GameStatNames.allStats.Length; ++i)
        {
            var curStat = GameStatNames.allStats[i];
            if (curStat.type == GameStatNames.StatType.Int)
            {
                CacheStatFromPlatform_INT(curStat.id);
            }

            if (curStat.type == GameStatNames.StatType.Float)
            {
                CacheStatFromPlatform_FLOAT(curStat.id);
            }
        }
    }

    /// <summary>
    /// The base version always returns true, so Update clears m_bStoreStats after one call. An
    /// override can return false to have the save retried on the next frame.
    /// </summary>
    protected virtual bool SaveStats()
    {
        for (int i = 0; i < GameStatNames.allStats.Length; ++i)
        {
            var curStat = GameStatNames.allStats[i];
            if (curStat.type == GameStatNames.StatType.Int)
            {
                SetPlatformStat_INT(curStat.id);
            }

            if (curStat.type == GameStatNames.StatType.Float)
            {
                SetPlatformStat_FLOAT(curStat.id);
            }
        }
        return true;
    }

    public Achievement_t[] Achievements
    {
        get
        {
            return m_Achievements;
        }
    }

    public virtual void Init()
    {

    }

    public float GetStat_Float(string id)
    {
        object data;
        float value;
        // A stat that was never cached returns 0 without adding an entry.
        if (m_LocalStatsCache.TryGetValue(id, out data))
        {
            try
            {
                value = (float)data;
            }
            catch (System.Exception)
            {
                // A value boxed as another type lands here and reads as 0.
                print("failed to cast stat to float" + id);
                value = 0.0f;
            }
        }
        else
        {
            return 0.0f;
        }
        return value;
    }

    public int GetStat_Int(string id)
    {
        object data;
        int value;
        if (m_LocalStatsCache.TryGetValue(id, out data))
        {
            try
            {
                value = (int)data;
            }
            catch (System.Exception)
            {
                print("failed to cast stat to int" + id);
                value = 0;
            }
        }
        else
        {
            return 0;
        }
        return value;
    }

    public virtual void IncrementStat(string id, int valueAdd)
    {
        if (m_bStatsValid == false)
        {
            print("Skipping IncrmentStat() - Stats haven't downloaded yet");
            return;
        }

        int value = valueAdd;
        object data;
        if (m_LocalStatsCache.TryGetValue(id, out data))
        {
            // The cached value must be a boxed int; a float stored under this id makes the
            // unboxing throw, and nothing here catches it.
            value += (int)data;
        }

        // Stores the sum as a new boxed int: a cached 3 plus 2 stores 5.
        m_LocalStatsCache[id] = value;
        m_bStoreStats = true;
        m_bCheckAchievements = true;
        // Marks every achievement whose associatedStat matches, not just the first.
        MarkAchievementsForUpdate(id);
    }

    public virtual void IncrementStat(string id, float valueAdd)
    {
        if (m_bStatsValid == false)
        {
            print("Skipping IncrmentStat() - Stats haven't downloaded yet");
            return;
        }

        float value = valueAdd;
        object data;
        if (m_LocalStatsCache.TryGetValue(id, out data))
        {
            // The cached value must be a boxed float, which mirrors the int overload.
            value += (float)data;
        }

        m_LocalStatsCache[id] = value;
        m_bStoreStats = true;
        m_bCheckAchievements = true;
        MarkAchievementsForUpdate(id);
    }

    private void MarkAchievementsForUpdate(string statName)
    {
        for (int i = 0; i < Achievements.Length; ++i)
        {
            if (Achievements[i].associatedStat == statName)
            {
                // needsCheck is not cleared after evaluation, so a marked achievement is
                // re-evaluated on each later check pass until it is achieved.
                Achievements[i].needsCheck = true;
            }
        }
    }

    //-----------------------------------------------------------------------------
    // Purpose: Update stats data if needed
    //-----------------------------------------------------------------------------
    protected virtual void Update()
    {
        if (m_bStatsValid == false)
        {
            return;
        }

        // store stats & ach
        // If changes have occured, store & send them off
        if (m_bCheckAchievements)
        {
            foreach (Achievement_t ach in m_Achievements)
            {
                // The checks run in order: the predicate must exist, the achievement must not be
                // unlocked yet, it must be marked, and its predicate must return true.
                if (ach.EvaluateAchievement != null && !ach.m_bAchieved && ach.needsCheck && ach.EvaluateAchievement(this))
                {
                    print("Unlocking achievement: " + ach.m_strName);
                    // Goes through UnlockAchievement, so the platform hook fires at most once per
                    // achievement.
                    UnlockAchievement(ach.m_strAchievementID);
                }
            }
            // The flag is cleared after a single pass, whether or not anything unlocked.
            m_bCheckAchievements = false;
        }

        if (m_bStoreStats)
        {
            print("attempting to save stats");
            // The flag stays set only when SaveStats reports failure, so a failed save is tried
            // again on the next Update.
            m_bStoreStats = !SaveStats();
            if (m_bStoreStats)
            {
                print("Couldn't upload Stats - nothing sent to server");
            }
        }
    }

    public void UnlockAchievement(string achievementId)
    {
        foreach (var ach in m_Achievements)
        {
            // Acts on the first entry with this ID. An unknown ID does nothing.
            if (ach.m_strAchievementID == achievementId)
            {
                // An achievement that is already unlocked stops the search without calling the
                // platform again.
                if (ach.m_bAchieved)
                {
                    break;
                }
                // The achievement is marked unlocked before the platform call, so a repeat call
                // made during that call does not report it twice.
                ach.m_bAchieved = true;
                PlatformUnlockAchievement(achievementId);
                return;
            }
        }
    }

    /// <summary>
    /// Subclasses override this to report the unlock to their platform.
    /// </summary>
    public virtual void PlatformUnlockAchievement(string achievementID)
    {
    }

    /// <summary>
    /// The base hooks return false and cache nothing. Subclasses fill m_LocalStatsCache with the
    /// platform's values.
    /// </summary>
    protected virtual bool CacheStatFromPlatform_INT(string statID)
    {
        return false;
    }

    protected virtual bool CacheStatFromPlatform_FLOAT(string statID)
    {
        return false;
    }

    protected virtual void SetPlatformStat_INT(string statID)
    {
    }

    protected virtual void SetPlatformStat_FLOAT(string statID)
    {
    }
}


//-----------------------------------------------------------------------------
// Purpose: Achievement data
//-----------------------------------------------------------------------------
public class Achievement_t
{
    /// <summary>
    /// A predicate that receives the stats object and returns true when the achievement's condition
    /// is met.
    /// </summary>
    public delegate bool del(StatsAndAchievements stats);

    public string m_strAchievementID;
    public string m_strName;
    public string m_strDescription;
    /// <summary>
    /// Starts false and is set only by UnlockAchievement.
    /// </summary>
    public bool m_bAchieved;
    public Achievement_t.del EvaluateAchievement;
    /// <summary>
    /// The stat whose increments mark this achievement for checking. It may be null for
    /// achievements unlocked directly.
    /// </summary>
    public string associatedStat;
    /// <summary>
    /// Starts false and is set by MarkAchievementsForUpdate.
    /// </summary>
    public bool needsCheck;

    /// <summary>
    /// Creates an Achievement
    /// </summary>
    /// <param name="achievementID">Internal ID of achievement</param>
    /// <param name="name">Name of the achievement in game</param>
    /// <param name="desc">Description of the achievement and how to get it</param>
    public Achievement_t(string achievementID, string name, string desc, del func, string statName)
    {
        m_strAchievementID = achievementID;
        m_strName = name;
        m_strDescription = desc;
        m_bAchieved = false;
        // func and statName may both be null. Such an achievement is skipped by Update and unlocks
        // only when UnlockAchievement is called directly.
        EvaluateAchievement = func;
        associatedStat = statName;
    }
}
