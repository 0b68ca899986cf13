/*
 * Tag names used to identify objects by text; each must exist in the project's tag list with the
 * same spelling and case.
 */
using UnityEngine;

public class Tags
{
    /// <summary>
    /// The first seven are tags Unity defines in every project; the rest are project tags.
    /// </summary>
    public const string UNTAGGED = "Untagged";

    public const string RESPAWN = "Respawn";

    public const string FINISH = "Finish";

    public const string EDITOR_ONLY = "EditorOnly";

    public const string MAIN_CAMERA = "MainCamera";

    public const string PLAYER = "Player";

    public const string GAME_CONTROLLER = "GameController";

    /// <summary>
    /// Tags and Layers share some texts such as Car, PowerlinePole and Water. A tag and a layer are
    /// separate settings, though, so matching one says nothing about the other.
    /// </summary>
    public const string CAR = "Car";

    public const string POWERLINE_POLE = "PowerlinePole";

    public const string CAR_AUDIO = "CarAudio";

    public const string CAR_BREAKABLE_OBJECT = "CarBreakableObject";

    public const string ROAD = "Road";

    public const string PHOTOMODE_UI = "photomodeUI";

    public const string CROWD = "Crowd";

    public const string BODY = "Body";

    public const string WOODSFX = "Wood_SFX";

    public const string JUMPSFX = "Jump_SFX";

    public const string TIREWALLSFX = "Tirewall_SFX";

    public const string HAYSFX = "Hay_SFX";

    public const string DASHBOARD = "Dashboard";

    public const string COG = "COG";

    public const string METALPINGSFX = "Metal_Ping_SFX";

    public const string METALCLANGSFX = "Metal_Clang_SFX";

    public const string DULLTHUDSFX = "Dull_Thud_SFX";

    public const string CONESFX = "Cone_SFX";

    public const string SNOW_PLOW_GUIDESFX = "SnowPlowGuide_SFX";

    public const string CROWDSFX = "Crowd_SFX";

    public const string WATER = "Water";
}
