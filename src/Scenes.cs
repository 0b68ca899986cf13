/// <summary>
/// Build indices for scenes, which must match the scene order in the build settings. Startup and
/// menu scenes fill 0 to 3 and the five free-roam scenes fill 4 to 8. Six stages per country then
/// run from 9 to 38 in the order Finland, Sardinia, Japan, Norway, Germany, which differs from the
/// free-roam order. Stage n of a country is its first index plus n minus 1, so JAPAN3 is 21 + 2 =
/// 23.
/// </summary>
public class Scenes
{
    public const int ENTRY_POINT = 0;

    public const int LOADING = 1;

    public const int SPLASH_SCREEN = 2;

    public const int MAIN_MENU = 3;

    public const int FINLAND_FREEROAM = 4;

    public const int JAPAN_FREEROAM = 5;

    public const int NORWAY_FREEROAM = 6;

    public const int GERMANY_FREEROAM = 7;

    public const int SARDINIA_FREEROAM = 8;

    public const int FINLAND1 = 9;

    public const int FINLAND2 = 10;

    public const int FINLAND3 = 11;

    public const int FINLAND4 = 12;

    public const int FINLAND5 = 13;

    public const int FINLAND6 = 14;

    public const int SARDINIA1 = 15;

    public const int SARDINIA2 = 16;

    public const int SARDINIA3 = 17;

    public const int SARDINIA4 = 18;

    public const int SARDINIA5 = 19;

    public const int SARDINIA6 = 20;

    public const int JAPAN1 = 21;

    public const int JAPAN2 = 22;

    public const int JAPAN3 = 23;

    public const int JAPAN4 = 24;

    public const int JAPAN5 = 25;

    public const int JAPAN6 = 26;

    public const int NORWAY1 = 27;

    public const int NORWAY2 = 28;

    public const int NORWAY3 = 29;

    public const int NORWAY4 = 30;

    public const int NORWAY5 = 31;

    public const int NORWAY6 = 32;

    public const int GERMANY1 = 33;

    public const int GERMANY2 = 34;

    public const int GERMANY3 = 35;

    public const int GERMANY4 = 36;

    public const int GERMANY5 = 37;

    public const int GERMANY6 = 38;
}
