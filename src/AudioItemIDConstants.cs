/// <summary>
/// String IDs that name audio entries by text. They cover one playlist and five categories. The
/// item names cover UI sounds, replay scrubbing, the unlock cheer, the countdown, the livery
/// change, eight numbered horns, tire and impact effects, engine and water loops, intro sounds and
/// seven ambiences. Playlist_Racing holds the same text that AudioControllerFactory passes as a
/// literal, so changing one without the other splits them. The fields are public static but not
/// const or readonly, so any code can reassign one, and every later read then sees the new value.
/// </summary>
public class AudioItemIDConstants
{
    public static string Playlist_Racing = "Racing";

    public static string Category_Music = "Music";

    public static string Category_Ambience = "Ambience";

    public static string Category_Car_Impact_SFX = "Car_Impact_SFX";

    public static string Category_Car_SFX = "Car_SFX";

    public static string Category_UI = "UI";

    public static string ButtonSelected = "click_natural";

    public static string ButtonClick = "chime_dim";

    public static string ButtonBack = "pop_down";

    public static string Car_Woosh = "car_woosh";

    public static string Replay_Scrub = "replay_scrub";

    public static string Car_Unlock_Cheer = "kids_cheering";

    public static string Countdown_Beep = "countdown_beep";

    public static string Change_Livery = "change_livery";

    public static string SFX_Horn1 = "horn1";

    public static string SFX_Horn2 = "horn2";

    public static string SFX_Horn3 = "horn3";

    public static string SFX_Horn4 = "horn4";

    public static string SFX_Horn5 = "horn5";

    public static string SFX_Horn6 = "horn6";

    public static string SFX_Horn7 = "horn7";

    public static string SFX_Horn8 = "horn8";

    public static string SFX_Tire_Puncture = "tire_puncture";

    public static string SFX_Repair_Puncture = "repair_puncture";

    public static string SFX_Wood_Snap = "wood_snap";

    public static string SFX_Tire_Hit = "tire_thud";

    public static string SFX_Haybale_Hit = "haybale_hit";

    public static string SFX_Metal_Ping = "metal_ping";

    public static string SFX_Metal_Clang = "metal_clang";

    public static string SFX_Cone_Hit = "cone_thud";

    public static string SFX_Snowplow_Post_Hit = "snowplow_post_thud";

    public static string SFX_Crowd = "crowd";

    public static string SFX_Jump_Landing = "jump_landing";

    public static string SFX_Engine_Steam_Hiss = "engine_steam_hiss";

    public static string SFX_Transmission_Gear_Grind = "transmission_gear_grind";

    public static string SFX_Water_Splash_Loop = "water_splash_loop";

    public static string SFX_Intro_Stone_Grind = "stone_grind";

    public static string SFX_Buddha_Exit = "buddha_exit";

    public static string AMBIENCE_Finland = "ambience_finland";

    public static string AMBIENCE_Sardinia = "ambience_sardinia";

    public static string AMBIENCE_Germany = "ambience_germany";

    public static string AMBIENCE_Norway = "ambience_norway";

    public static string AMBIENCE_Japan = "ambience_japan";

    public static string AMBIENCE_Night_Crickets = "ambience_night_crickets";

    public static string AMBIENCE_Rain = "ambience_rain";
}
