/// <summary>
/// Supplies the string keys for stored values as public static fields, each set to a string
/// identical to its field name. The keys fall into groups. First come general flags and counters.
/// Next are SETTINGS_ options for graphics, camera, audio, input, driving aids, display and career
/// or custom-rally choices. Then there is one UNLOCKABLE_ key per year from 1967 to 1996, each
/// paired with a _BONUS key. Last come FREEROAM_ keys that repeat one pattern across five regions,
/// followed by three keys with no region. The class only names keys and neither reads nor writes
/// storage itself.
/// </summary>
public class SaveConstants
{
	/// <summary>
	/// Each value repeats its field name, so a key seen in stored data can be matched to its field
	/// by sight. Changing only the string would make lookups through this field miss any entry
	/// stored under the old text.
	/// </summary>
	public static string SELECTED_GHOST_FILTER = "SELECTED_GHOST_FILTER";
	public static string SHOW_INTRO_MAIN_MENU = "SHOW_INTRO_MAIN_MENU";
	public static string HAS_PLAYED_INTRODUCTION = "HAS_PLAYED_INTRODUCTION";
	public static string PLAY_COMPLETE_CUTSCENE = "PLAY_COMPLETE_CUTSCENE";
	public static string TUTORIAL_NUMBER = "TUTORIAL_NUMBER";
	public static string SAVE_VERSION_NUMBER = "SAVE_VERSION_NUMBER";
	public static string CURRENT_LEADERBOARD_ENUM = "CURRENT_LEADERBOARD_ENUM";
	/// <summary>
	/// From here through SETTINGS_FREEROAM_PROGRESS, every string carries the SETTINGS_ prefix
	/// inside its own text. These keys can therefore be told apart from the UNLOCKABLE_ and
	/// FREEROAM_ keys by prefix alone.
	/// </summary>
	public static string SETTINGS_QUALITY_LEVEL = "SETTINGS_QUALITY_LEVEL";
	public static string SETTINGS_GAMMA = "SETTINGS_GAMMA";
	public static string SETTINGS_FULLSCREEN = "SETTINGS_FULLSCREEN";
	public static string SETTINGS_AA = "SETTINGS_AA";
	public static string SETTINGS_SSAO = "SETTINGS_SSAO";
	public static string SETTINGS_BLOOM = "SETTINGS_BLOOM";
	public static string SETTINGS_DISTANCE_BLUR = "SETTINGS_DISTANCE_BLUR";
	public static string SETTINGS_FILM_GRAIN = "SETTINGS_FILM_GRAIN";
	public static string SETTINGS_SHADOW_RESOLUTION = "SETTINGS_SHADOW_RESOLUTION";
	public static string SETTINGS_SHADOW_DISTANCE = "SETTINGS_SHADOW_DISTANCE";
	public static string SETTINGS_VOLUMETRIC_LIGHT = "SETTINGS_VOLUMETRIC_LIGHT";
	public static string SETTINGS_VSYNC = "SETTINGS_VSYNC";
	public static string SETTINGS_FRAMERATE_CAP = "SETTINGS_FRAMERATE_CAP";
	/// <summary>
	/// Width and height are two separate keys, so a resolution is kept as a pair of entries rather
	/// than one combined value.
	/// </summary>
	public static string SETTINGS_RESOLUTION_WIDTH = "SETTINGS_RESOLUTION_WIDTH";
	public static string SETTINGS_RESOLUTION_HEIGHT = "SETTINGS_RESOLUTION_HEIGHT";
	public static string SETTINGS_SPLASH_SCREEN = "SETTINGS_SPLASH_SCREEN";
	public static string SETTINGS_CAMERA_FOV = "SETTINGS_CAMERA_FOV";
	public static string SETTINGS_CAMERA_PRESET = "SETTINGS_CAMERA_PRESET";
	public static string SETTINGS_CAMERA_ROTATION_DAMPING = "SETTINGS_CAMERA_ROTATION_DAMPING";
	public static string SETTINGS_CAMERA_SHAKE = "SETTINGS_CAMERA_SHAKE";
	public static string SETTINGS_MASTER_VOLUME = "SETTINGS_MASTER_VOLUME";
	public static string SETTINGS_MUSIC_VOLUME = "SETTINGS_MUSIC_VOLUME";
	public static string SETTINGS_EFFECTS_VOLUME = "SETTINGS_EFFECTS_VOLUME";
	public static string SETTINGS_ENGINE_VOLUME = "SETTINGS_ENGINE_VOLUME";
	public static string SETTINGS_VIBRATION = "SETTINGS_VIBRATION";
	/// <summary>
	/// Steering, throttle and braking each get a sensitivity key here and a deadzone key just
	/// below, six entries in all.
	/// </summary>
	public static string SETTINGS_STEERING_SENSITIVITY = "SETTINGS_STEERING_SENSITIVITY";
	public static string SETTINGS_THROTTLE_SENSITIVITY = "SETTINGS_THROTTLE_SENSITIVITY";
	public static string SETTINGS_BRAKING_SENSITIVITY = "SETTINGS_BRAKING_SENSITIVITY";
	/// <summary>
	/// These deadzone keys follow the same order as the sensitivity keys above, steering, throttle,
	/// then braking.
	/// </summary>
	public static string SETTINGS_STEERING_DEADZONE = "SETTINGS_STEERING_DEADZONE";
	public static string SETTINGS_THROTTLE_DEADZONE = "SETTINGS_THROTTLE_DEADZONE";
	public static string SETTINGS_BRAKING_DEADZONE = "SETTINGS_BRAKING_DEADZONE";
	public static string SETTINGS_STEER_ASSIST = "SETTINGS_STEER_ASSIST";
	public static string SETTINGS_STABILITY_ASSIST = "SETTINGS_STABILITY_ASSIST";
	public static string SETTINGS_STEER_CORRECTION = "SETTINGS_STEER_CORRECTION";
	public static string SETTINGS_SPEED_SENSITIVITY = "SETTINGS_SPEED_SENSITIVITY";
	public static string SETTINGS_TRANSMISSION = "SETTINGS_TRANSMISSION";
	public static string SETTINGS_ABS = "SETTINGS_ABS";
	public static string SETTINGS_DIFFICULTY = "SETTINGS_DIFFICULTY";
	public static string SETTINGS_LANGUAGE = "SETTINGS_LANGUAGE";
	public static string SETTINGS_SPEED_UNITS = "SETTINGS_SPEED_UNITS";
	public static string SETTINGS_ACTUAL_SPEEDOMETER = "SETTINGS_ACTUAL_SPEEDOMETER";
	public static string SETTINGS_SPEEDOMETER = "SETTINGS_SPEEDOMETER";
	public static string SETTINGS_TIMERS = "SETTINGS_TIMERS";
	public static string SETTINGS_STAGE_PROGRESS = "SETTINGS_STAGE_PROGRESS";
	public static string SETTINGS_SPLIT_TIMES = "SETTINGS_SPLIT_TIMES";
	public static string SETTINGS_COUNTRY = "SETTINGS_COUNTRY";
	public static string SETTINGS_BLOOD_TYPE = "SETTINGS_BLOOD_TYPE";
	public static string SETTINGS_HORN = "SETTINGS_HORN";
	/// <summary>
	/// Career and custom rally each have their own AI difficulty and damage level keys, four
	/// entries in all, so the two modes store these choices independently.
	/// </summary>
	public static string SETTINGS_CAREER_AI_DIFFICULTY = "SETTINGS_CAREER_AI_DIFFICULTY";
	public static string SETTINGS_CAREER_DAMAGE_LEVEL = "SETTINGS_CAREER_DAMAGE_LEVEL";
	public static string SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY = "SETTINGS_CUSTOM_RALLY_AI_DIFFICULTY";
	public static string SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL = "SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL";
	public static string SETTINGS_FREEROAM_PROGRESS = "SETTINGS_FREEROAM_PROGRESS";

    /// <summary>
    /// Thirty keys cover every year from 1967 through 1996 with no gaps. The year sits at the end
    /// of the string, so 1980 gives UNLOCKABLE_1980.
    /// </summary>
    public static string UNLOCKABLE_1967 = "UNLOCKABLE_1967";
    public static string UNLOCKABLE_1968 = "UNLOCKABLE_1968";
    public static string UNLOCKABLE_1969 = "UNLOCKABLE_1969";
    public static string UNLOCKABLE_1970 = "UNLOCKABLE_1970";
    public static string UNLOCKABLE_1971 = "UNLOCKABLE_1971";
    public static string UNLOCKABLE_1972 = "UNLOCKABLE_1972";
    public static string UNLOCKABLE_1973 = "UNLOCKABLE_1973";
    public static string UNLOCKABLE_1974 = "UNLOCKABLE_1974";
    public static string UNLOCKABLE_1975 = "UNLOCKABLE_1975";
    public static string UNLOCKABLE_1976 = "UNLOCKABLE_1976";
    public static string UNLOCKABLE_1977 = "UNLOCKABLE_1977";
    public static string UNLOCKABLE_1978 = "UNLOCKABLE_1978";
    public static string UNLOCKABLE_1979 = "UNLOCKABLE_1979";
    public static string UNLOCKABLE_1980 = "UNLOCKABLE_1980";
    public static string UNLOCKABLE_1981 = "UNLOCKABLE_1981";
    public static string UNLOCKABLE_1982 = "UNLOCKABLE_1982";
    public static string UNLOCKABLE_1983 = "UNLOCKABLE_1983";
    public static string UNLOCKABLE_1984 = "UNLOCKABLE_1984";
    public static string UNLOCKABLE_1985 = "UNLOCKABLE_1985";
    public static string UNLOCKABLE_1986 = "UNLOCKABLE_1986";
    public static string UNLOCKABLE_1987 = "UNLOCKABLE_1987";
    public static string UNLOCKABLE_1988 = "UNLOCKABLE_1988";
    public static string UNLOCKABLE_1989 = "UNLOCKABLE_1989";
    public static string UNLOCKABLE_1990 = "UNLOCKABLE_1990";
    public static string UNLOCKABLE_1991 = "UNLOCKABLE_1991";
    public static string UNLOCKABLE_1992 = "UNLOCKABLE_1992";
    public static string UNLOCKABLE_1993 = "UNLOCKABLE_1993";
    public static string UNLOCKABLE_1994 = "UNLOCKABLE_1994";
    public static string UNLOCKABLE_1995 = "UNLOCKABLE_1995";
    public static string UNLOCKABLE_1996 = "UNLOCKABLE_1996";

    /// <summary>
    /// The same thirty years appear with _BONUS appended, so UNLOCKABLE_1980 and
    /// UNLOCKABLE_1980_BONUS are two distinct keys. Adding a year means adding one field here and
    /// one in the block above.
    /// </summary>
    public static string UNLOCKABLE_1967_BONUS = "UNLOCKABLE_1967_BONUS";
    public static string UNLOCKABLE_1968_BONUS = "UNLOCKABLE_1968_BONUS";
    public static string UNLOCKABLE_1969_BONUS = "UNLOCKABLE_1969_BONUS";
    public static string UNLOCKABLE_1970_BONUS = "UNLOCKABLE_1970_BONUS";
    public static string UNLOCKABLE_1971_BONUS = "UNLOCKABLE_1971_BONUS";
    public static string UNLOCKABLE_1972_BONUS = "UNLOCKABLE_1972_BONUS";
    public static string UNLOCKABLE_1973_BONUS = "UNLOCKABLE_1973_BONUS";
    public static string UNLOCKABLE_1974_BONUS = "UNLOCKABLE_1974_BONUS";
    public static string UNLOCKABLE_1975_BONUS = "UNLOCKABLE_1975_BONUS";
    public static string UNLOCKABLE_1976_BONUS = "UNLOCKABLE_1976_BONUS";
    public static string UNLOCKABLE_1977_BONUS = "UNLOCKABLE_1977_BONUS";
    public static string UNLOCKABLE_1978_BONUS = "UNLOCKABLE_1978_BONUS";
    public static string UNLOCKABLE_1979_BONUS = "UNLOCKABLE_1979_BONUS";
    public static string UNLOCKABLE_1980_BONUS = "UNLOCKABLE_1980_BONUS";
    public static string UNLOCKABLE_1981_BONUS = "UNLOCKABLE_1981_BONUS";
    public static string UNLOCKABLE_1982_BONUS = "UNLOCKABLE_1982_BONUS";
    public static string UNLOCKABLE_1983_BONUS = "UNLOCKABLE_1983_BONUS";
    public static string UNLOCKABLE_1984_BONUS = "UNLOCKABLE_1984_BONUS";
    public static string UNLOCKABLE_1985_BONUS = "UNLOCKABLE_1985_BONUS";
    public static string UNLOCKABLE_1986_BONUS = "UNLOCKABLE_1986_BONUS";
    public static string UNLOCKABLE_1987_BONUS = "UNLOCKABLE_1987_BONUS";
    public static string UNLOCKABLE_1988_BONUS = "UNLOCKABLE_1988_BONUS";
    public static string UNLOCKABLE_1989_BONUS = "UNLOCKABLE_1989_BONUS";
    public static string UNLOCKABLE_1990_BONUS = "UNLOCKABLE_1990_BONUS";
    public static string UNLOCKABLE_1991_BONUS = "UNLOCKABLE_1991_BONUS";
    public static string UNLOCKABLE_1992_BONUS = "UNLOCKABLE_1992_BONUS";
    public static string UNLOCKABLE_1993_BONUS = "UNLOCKABLE_1993_BONUS";
    public static string UNLOCKABLE_1994_BONUS = "UNLOCKABLE_1994_BONUS";
    public static string UNLOCKABLE_1995_BONUS = "UNLOCKABLE_1995_BONUS";
    public static string UNLOCKABLE_1996_BONUS = "UNLOCKABLE_1996_BONUS";

    // ================ FREEROAM ====================
    public static string FREEROAM_FINLAND_VAN = "FREEROAM_FINLAND_VAN";
    /// <summary>
    /// Each region has sixteen keys: one _VAN, then _TAPE_, _RALLY_ and _VIEW_ keys each indexed 0
    /// to 4. The index is part of the string, so TAPE_2 and RALLY_2 are unrelated entries.
    /// </summary>
    public static string FREEROAM_FINLAND_TAPE_0 = "FREEROAM_FINLAND_TAPE_0";
    public static string FREEROAM_FINLAND_TAPE_1 = "FREEROAM_FINLAND_TAPE_1";
    public static string FREEROAM_FINLAND_TAPE_2 = "FREEROAM_FINLAND_TAPE_2";
    public static string FREEROAM_FINLAND_TAPE_3 = "FREEROAM_FINLAND_TAPE_3";
    public static string FREEROAM_FINLAND_TAPE_4 = "FREEROAM_FINLAND_TAPE_4";
    public static string FREEROAM_FINLAND_RALLY_0 = "FREEROAM_FINLAND_RALLY_0";
    public static string FREEROAM_FINLAND_RALLY_1 = "FREEROAM_FINLAND_RALLY_1";
    public static string FREEROAM_FINLAND_RALLY_2 = "FREEROAM_FINLAND_RALLY_2";
    public static string FREEROAM_FINLAND_RALLY_3 = "FREEROAM_FINLAND_RALLY_3";
    public static string FREEROAM_FINLAND_RALLY_4 = "FREEROAM_FINLAND_RALLY_4";
    public static string FREEROAM_FINLAND_VIEW_0 = "FREEROAM_FINLAND_VIEW_0";
    public static string FREEROAM_FINLAND_VIEW_1 = "FREEROAM_FINLAND_VIEW_1";
    public static string FREEROAM_FINLAND_VIEW_2 = "FREEROAM_FINLAND_VIEW_2";
    public static string FREEROAM_FINLAND_VIEW_3 = "FREEROAM_FINLAND_VIEW_3";
    public static string FREEROAM_FINLAND_VIEW_4 = "FREEROAM_FINLAND_VIEW_4";

    /// <summary>
    /// Germany repeats the Finland pattern exactly, sixteen keys differing only in the region word
    /// inside each string.
    /// </summary>
    public static string FREEROAM_GERMANY_VAN = "FREEROAM_GERMANY_VAN";
    public static string FREEROAM_GERMANY_TAPE_0 = "FREEROAM_GERMANY_TAPE_0";
    public static string FREEROAM_GERMANY_TAPE_1 = "FREEROAM_GERMANY_TAPE_1";
    public static string FREEROAM_GERMANY_TAPE_2 = "FREEROAM_GERMANY_TAPE_2";
    public static string FREEROAM_GERMANY_TAPE_3 = "FREEROAM_GERMANY_TAPE_3";
    public static string FREEROAM_GERMANY_TAPE_4 = "FREEROAM_GERMANY_TAPE_4";
    public static string FREEROAM_GERMANY_RALLY_0 = "FREEROAM_GERMANY_RALLY_0";
    public static string FREEROAM_GERMANY_RALLY_1 = "FREEROAM_GERMANY_RALLY_1";
    public static string FREEROAM_GERMANY_RALLY_2 = "FREEROAM_GERMANY_RALLY_2";
    public static string FREEROAM_GERMANY_RALLY_3 = "FREEROAM_GERMANY_RALLY_3";
    public static string FREEROAM_GERMANY_RALLY_4 = "FREEROAM_GERMANY_RALLY_4";
    public static string FREEROAM_GERMANY_VIEW_0 = "FREEROAM_GERMANY_VIEW_0";
    public static string FREEROAM_GERMANY_VIEW_1 = "FREEROAM_GERMANY_VIEW_1";
    public static string FREEROAM_GERMANY_VIEW_2 = "FREEROAM_GERMANY_VIEW_2";
    public static string FREEROAM_GERMANY_VIEW_3 = "FREEROAM_GERMANY_VIEW_3";
    public static string FREEROAM_GERMANY_VIEW_4 = "FREEROAM_GERMANY_VIEW_4";

    /// <summary>
    /// Japan follows the same sixteen-key pattern, with JAPAN as the region word.
    /// </summary>
    public static string FREEROAM_JAPAN_VAN = "FREEROAM_JAPAN_VAN";
    public static string FREEROAM_JAPAN_TAPE_0 = "FREEROAM_JAPAN_TAPE_0";
    public static string FREEROAM_JAPAN_TAPE_1 = "FREEROAM_JAPAN_TAPE_1";
    public static string FREEROAM_JAPAN_TAPE_2 = "FREEROAM_JAPAN_TAPE_2";
    public static string FREEROAM_JAPAN_TAPE_3 = "FREEROAM_JAPAN_TAPE_3";
    public static string FREEROAM_JAPAN_TAPE_4 = "FREEROAM_JAPAN_TAPE_4";
    public static string FREEROAM_JAPAN_RALLY_0 = "FREEROAM_JAPAN_RALLY_0";
    public static string FREEROAM_JAPAN_RALLY_1 = "FREEROAM_JAPAN_RALLY_1";
    public static string FREEROAM_JAPAN_RALLY_2 = "FREEROAM_JAPAN_RALLY_2";
    public static string FREEROAM_JAPAN_RALLY_3 = "FREEROAM_JAPAN_RALLY_3";
    public static string FREEROAM_JAPAN_RALLY_4 = "FREEROAM_JAPAN_RALLY_4";
    public static string FREEROAM_JAPAN_VIEW_0 = "FREEROAM_JAPAN_VIEW_0";
    public static string FREEROAM_JAPAN_VIEW_1 = "FREEROAM_JAPAN_VIEW_1";
    public static string FREEROAM_JAPAN_VIEW_2 = "FREEROAM_JAPAN_VIEW_2";
    public static string FREEROAM_JAPAN_VIEW_3 = "FREEROAM_JAPAN_VIEW_3";
    public static string FREEROAM_JAPAN_VIEW_4 = "FREEROAM_JAPAN_VIEW_4";

    /// <summary>
    /// Norway follows the same sixteen-key pattern, with NORWAY as the region word.
    /// </summary>
    public static string FREEROAM_NORWAY_VAN = "FREEROAM_NORWAY_VAN";
    public static string FREEROAM_NORWAY_TAPE_0 = "FREEROAM_NORWAY_TAPE_0";
    public static string FREEROAM_NORWAY_TAPE_1 = "FREEROAM_NORWAY_TAPE_1";
    public static string FREEROAM_NORWAY_TAPE_2 = "FREEROAM_NORWAY_TAPE_2";
    public static string FREEROAM_NORWAY_TAPE_3 = "FREEROAM_NORWAY_TAPE_3";
    public static string FREEROAM_NORWAY_TAPE_4 = "FREEROAM_NORWAY_TAPE_4";
    public static string FREEROAM_NORWAY_RALLY_0 = "FREEROAM_NORWAY_RALLY_0";
    public static string FREEROAM_NORWAY_RALLY_1 = "FREEROAM_NORWAY_RALLY_1";
    public static string FREEROAM_NORWAY_RALLY_2 = "FREEROAM_NORWAY_RALLY_2";
    public static string FREEROAM_NORWAY_RALLY_3 = "FREEROAM_NORWAY_RALLY_3";
    public static string FREEROAM_NORWAY_RALLY_4 = "FREEROAM_NORWAY_RALLY_4";
    public static string FREEROAM_NORWAY_VIEW_0 = "FREEROAM_NORWAY_VIEW_0";
    public static string FREEROAM_NORWAY_VIEW_1 = "FREEROAM_NORWAY_VIEW_1";
    public static string FREEROAM_NORWAY_VIEW_2 = "FREEROAM_NORWAY_VIEW_2";
    public static string FREEROAM_NORWAY_VIEW_3 = "FREEROAM_NORWAY_VIEW_3";
    public static string FREEROAM_NORWAY_VIEW_4 = "FREEROAM_NORWAY_VIEW_4";

    /// <summary>
    /// Sardinia is the fifth and last region block, giving eighty per-region FREEROAM_ keys in
    /// total across the five.
    /// </summary>
    public static string FREEROAM_SARDINIA_VAN = "FREEROAM_SARDINIA_VAN";
    public static string FREEROAM_SARDINIA_TAPE_0 = "FREEROAM_SARDINIA_TAPE_0";
    public static string FREEROAM_SARDINIA_TAPE_1 = "FREEROAM_SARDINIA_TAPE_1";
    public static string FREEROAM_SARDINIA_TAPE_2 = "FREEROAM_SARDINIA_TAPE_2";
    public static string FREEROAM_SARDINIA_TAPE_3 = "FREEROAM_SARDINIA_TAPE_3";
    public static string FREEROAM_SARDINIA_TAPE_4 = "FREEROAM_SARDINIA_TAPE_4";
    public static string FREEROAM_SARDINIA_RALLY_0 = "FREEROAM_SARDINIA_RALLY_0";
    public static string FREEROAM_SARDINIA_RALLY_1 = "FREEROAM_SARDINIA_RALLY_1";
    public static string FREEROAM_SARDINIA_RALLY_2 = "FREEROAM_SARDINIA_RALLY_2";
    public static string FREEROAM_SARDINIA_RALLY_3 = "FREEROAM_SARDINIA_RALLY_3";
    public static string FREEROAM_SARDINIA_RALLY_4 = "FREEROAM_SARDINIA_RALLY_4";
    public static string FREEROAM_SARDINIA_VIEW_0 = "FREEROAM_SARDINIA_VIEW_0";
    public static string FREEROAM_SARDINIA_VIEW_1 = "FREEROAM_SARDINIA_VIEW_1";
    public static string FREEROAM_SARDINIA_VIEW_2 = "FREEROAM_SARDINIA_VIEW_2";
    public static string FREEROAM_SARDINIA_VIEW_3 = "FREEROAM_SARDINIA_VIEW_3";
    public static string FREEROAM_SARDINIA_VIEW_4 = "FREEROAM_SARDINIA_VIEW_4";

    /// <summary>
    /// Unlike the per-region keys above, these carry no region word, so there is exactly one entry
    /// of each.
    /// </summary>
    public static string FREEROAM_TOTAL_DISTANCE = "FREEROAM_TOTAL_DISTANCE";
    public static string FREEROAM_TOTAL_AIRTIME = "FREEROAM_TOTAL_AIRTIME";

    public static string FREEROAM_TOPSPEED = "FREEROAM_TOPSPEED";
}
