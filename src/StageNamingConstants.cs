/*
 * Holds stage name strings as public static fields. Each value is the text Stage_ followed by the
 * field's number.
 */
using UnityEngine;


public class StageNamingConstants
{
    public static string STAGE_1 = "Stage_1";

    public static string STAGE_2 = "Stage_2";

    public static string STAGE_3 = "Stage_3";

    public static string STAGE_4 = "Stage_4";

    public static string STAGE_5 = "Stage_5";

    public static string STAGE_6 = "Stage_6";

    public static string STAGE_8 = "Stage_8";

    public static string STAGE_9 = "Stage_9";

    public static string STAGE_10 = "Stage_10";
}
