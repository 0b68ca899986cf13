/*
 * Holds the serializable career state: one CareerCarClass per car group with its lock flag and
 * progress, five Season objects per group, and two flags for end-of-season and end-of-rally
 * animations. ReInit rebuilds all of this as a fresh career in which only the Group 2 class and
 * its 1967 season start unlocked. The Serializable attribute makes the public fields the
 * serialized data, so renaming or removing one changes which stored values map onto it.
 */
using System;
using UnityEngine;

/// <summary>
/// Lock state and progress for one car group. The constructor always starts PercentageProgress at
/// 0, so any progress value has to be set after construction.
/// </summary>
[Serializable]
public class CareerCarClass
{
    public Car.CarClass CarClass;
    public bool isLocked;
    public float PercentageProgress;

    public CareerCarClass(bool isLocked, Car.CarClass CarClass)
    {
        this.isLocked = isLocked;
        this.CarClass = CarClass;
        this.PercentageProgress = 0;
    }
}

[Serializable]
public class CareerData
{
    /// <summary>
    /// ReInit clears both flags, and nothing else in this class sets them.
    /// </summary>
    public bool PlaySeasonOverAnimation = false;
    public bool PlayRallyOverAnimation = false;
    /// <summary>
    /// Group 2 seasons use GROUP2_INITIAL_RESTARTS, which is 5, as their fifth constructor
    /// argument. Seasons in the other groups pass their own literal counts, ranging from 2 up to
    /// 10.
    /// </summary>
    const int GROUP2_INITIAL_RESTARTS = 5;
    const int GROUP3_INITIAL_RESTARTS = 40;
    const int GROUP4_INITIAL_RESTARTS = 40;
    const int GROUPB_INITIAL_RESTARTS = 40;
    const int GROUPS_INITIAL_RESTARTS = 40;
    const int GROUPA_INITIAL_RESTARTS = 40;

    /// <summary>
    /// One entry per group, from Group 2 through Group A. ReInit creates all six, with only Group 2
    /// unlocked.
    /// </summary>
    public CareerCarClass Group2CarClass;
    public CareerCarClass Group3CarClass;
    public CareerCarClass Group4CarClass;
    public CareerCarClass GroupBCarClass;
    public CareerCarClass GroupSCarClass;
    public CareerCarClass GroupACarClass;

    /// <summary>
    /// Five seasons per group, named by year and spanning 1967 to 1996 in all. ReInit creates each
    /// one.
    /// </summary>
    public Season Group_2_1967;
    public Season Group_2_1968;
    public Season Group_2_1969;
    public Season Group_2_1970;
    public Season Group_2_1971;

    public Season Group_3_1972;
    public Season Group_3_1973;
    public Season Group_3_1974;
    public Season Group_3_1975;
    public Season Group_3_1976;

    public Season Group_4_1977;
    public Season Group_4_1978;
    public Season Group_4_1979;
    public Season Group_4_1980;
    public Season Group_4_1981;

    public Season Group_B_1982;
    public Season Group_B_1983;
    public Season Group_B_1984;
    public Season Group_B_1985;
    public Season Group_B_1986;

    public Season Group_S_1987;
    public Season Group_S_1988;
    public Season Group_S_1989;
    public Season Group_S_1990;
    public Season Group_S_1991;

    public Season Group_A_1992;
    public Season Group_A_1993;
    public Season Group_A_1994;
    public Season Group_A_1995;
    public Season Group_A_1996;

    /// <summary>
    /// Discards existing progress by replacing every class and season with a new object. Any
    /// reference held to an old Season still points at the old object and its state.
    /// </summary>
    public void ReInit()
    {
        Debug.Log("Creating new Career Data");
        PlayRallyOverAnimation = PlaySeasonOverAnimation = false;

        // Only Group 2 is passed false for isLocked, so the other five classes start locked.
        Group2CarClass = new CareerCarClass(false, Car.CarClass.GROUP_2);
        Group3CarClass = new CareerCarClass(true, Car.CarClass.GROUP_3);
        Group4CarClass = new CareerCarClass(true, Car.CarClass.GROUP_4);
        GroupBCarClass = new CareerCarClass(true, Car.CarClass.GROUP_B);
        GroupSCarClass = new CareerCarClass(true, Car.CarClass.GROUP_S);
        GroupACarClass = new CareerCarClass(true, Car.CarClass.GROUP_A);

        // The arguments follow the Season constructor order: year, car class, two per-season
        // integers, restart allowance, the bonus unlock key from SaveConstants, a flag and the
        // starting status. Only 1967 is created UNLOCKED, so a new career opens with a single
        // unlocked season.
        Group_2_1967 = new Season(1967, Car.CarClass.GROUP_2, 1, 2, GROUP2_INITIAL_RESTARTS, SaveConstants.UNLOCKABLE_1967_BONUS, true, Season.STATUS.UNLOCKED);
        Group_2_1968 = new Season(1968, Car.CarClass.GROUP_2, 1, 2, GROUP2_INITIAL_RESTARTS, SaveConstants.UNLOCKABLE_1968_BONUS, true, Season.STATUS.LOCKED);
        Group_2_1969 = new Season(1969, Car.CarClass.GROUP_2, 1, 3, GROUP2_INITIAL_RESTARTS, SaveConstants.UNLOCKABLE_1969_BONUS, true, Season.STATUS.LOCKED);
        Group_2_1970 = new Season(1970, Car.CarClass.GROUP_2, 1, 4, GROUP2_INITIAL_RESTARTS, SaveConstants.UNLOCKABLE_1970_BONUS, true, Season.STATUS.LOCKED);
        Group_2_1971 = new Season(1971, Car.CarClass.GROUP_2, 2, 4, GROUP2_INITIAL_RESTARTS, SaveConstants.UNLOCKABLE_1971_BONUS, true, Season.STATUS.LOCKED);

        // From here on the restart allowance is a literal, 3 for every Group 3 season.
        Group_3_1972 = new Season(1972, Car.CarClass.GROUP_3, 1, 3, 3, SaveConstants.UNLOCKABLE_1972_BONUS, true, Season.STATUS.LOCKED);
        Group_3_1973 = new Season(1973, Car.CarClass.GROUP_3, 1, 3, 3, SaveConstants.UNLOCKABLE_1973_BONUS, true, Season.STATUS.LOCKED);
        Group_3_1974 = new Season(1974, Car.CarClass.GROUP_3, 1, 4, 3, SaveConstants.UNLOCKABLE_1974_BONUS, true, Season.STATUS.LOCKED);
        Group_3_1975 = new Season(1975, Car.CarClass.GROUP_3, 1, 4, 3, SaveConstants.UNLOCKABLE_1975_BONUS, true, Season.STATUS.LOCKED);
        Group_3_1976 = new Season(1976, Car.CarClass.GROUP_3, 2, 5, 3, SaveConstants.UNLOCKABLE_1976_BONUS, true, Season.STATUS.LOCKED);

        Group_4_1977 = new Season(1977, Car.CarClass.GROUP_4, 1, 4, 2, SaveConstants.UNLOCKABLE_1977_BONUS, true, Season.STATUS.LOCKED);
        Group_4_1978 = new Season(1978, Car.CarClass.GROUP_4, 1, 4, 2, SaveConstants.UNLOCKABLE_1978_BONUS, true, Season.STATUS.LOCKED);
        Group_4_1979 = new Season(1979, Car.CarClass.GROUP_4, 1, 5, 3, SaveConstants.UNLOCKABLE_1979_BONUS, true, Season.STATUS.LOCKED);
        Group_4_1980 = new Season(1980, Car.CarClass.GROUP_4, 1, 5, 3, SaveConstants.UNLOCKABLE_1980_BONUS, true, Season.STATUS.LOCKED);
        Group_4_1981 = new Season(1981, Car.CarClass.GROUP_4, 2, 5, 5, SaveConstants.UNLOCKABLE_1981_BONUS, true, Season.STATUS.LOCKED);

        Group_B_1982 = new Season(1982, Car.CarClass.GROUP_B, 1, 4, 2, SaveConstants.UNLOCKABLE_1982_BONUS, true, Season.STATUS.LOCKED);
        Group_B_1983 = new Season(1983, Car.CarClass.GROUP_B, 1, 5, 3, SaveConstants.UNLOCKABLE_1983_BONUS, true, Season.STATUS.LOCKED);
        Group_B_1984 = new Season(1984, Car.CarClass.GROUP_B, 1, 5, 3, SaveConstants.UNLOCKABLE_1984_BONUS, true, Season.STATUS.LOCKED);
        Group_B_1985 = new Season(1985, Car.CarClass.GROUP_B, 2, 3, 3, SaveConstants.UNLOCKABLE_1985_BONUS, true, Season.STATUS.LOCKED);
        // No season in a group passes larger values than the group's last season. For example,
        // 1986 passes 3, 5 and 7 where 1982 passes 1, 4 and 2.
        Group_B_1986 = new Season(1986, Car.CarClass.GROUP_B, 3, 5, 7, SaveConstants.UNLOCKABLE_1986_BONUS, true, Season.STATUS.LOCKED);

        Group_S_1987 = new Season(1987, Car.CarClass.GROUP_S, 1, 5, 3, SaveConstants.UNLOCKABLE_1987_BONUS, true, Season.STATUS.LOCKED);
        Group_S_1988 = new Season(1988, Car.CarClass.GROUP_S, 2, 3, 3, SaveConstants.UNLOCKABLE_1988_BONUS, true, Season.STATUS.LOCKED);
        Group_S_1989 = new Season(1989, Car.CarClass.GROUP_S, 2, 3, 3, SaveConstants.UNLOCKABLE_1989_BONUS, true, Season.STATUS.LOCKED);
        Group_S_1990 = new Season(1990, Car.CarClass.GROUP_S, 2, 5, 5, SaveConstants.UNLOCKABLE_1990_BONUS, true, Season.STATUS.LOCKED);
        Group_S_1991 = new Season(1991, Car.CarClass.GROUP_S, 4, 5, 10, SaveConstants.UNLOCKABLE_1991_BONUS, true, Season.STATUS.LOCKED);

        Group_A_1992 = new Season(1992, Car.CarClass.GROUP_A, 2, 3, 8, SaveConstants.UNLOCKABLE_1992_BONUS, true, Season.STATUS.LOCKED);
        Group_A_1993 = new Season(1993, Car.CarClass.GROUP_A, 2, 3, 8, SaveConstants.UNLOCKABLE_1993_BONUS, true, Season.STATUS.LOCKED);
        Group_A_1994 = new Season(1994, Car.CarClass.GROUP_A, 2, 5, 8, SaveConstants.UNLOCKABLE_1994_BONUS, true, Season.STATUS.LOCKED);
        Group_A_1995 = new Season(1995, Car.CarClass.GROUP_A, 3, 5, 8, SaveConstants.UNLOCKABLE_1995_BONUS, true, Season.STATUS.LOCKED);
        // Group A keeps a restart allowance of 8 throughout, while the two integers before it
        // climb to 4 and 5.
        Group_A_1996 = new Season(1996, Car.CarClass.GROUP_A, 4, 5, 8, SaveConstants.UNLOCKABLE_1996_BONUS, true, Season.STATUS.LOCKED);
    }
}
