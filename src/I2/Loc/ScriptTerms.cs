/*
 * Holds compile-time string constants, one per term, so code can name a term through a checked
 * identifier instead of retyping the literal. Each identifier is its value with each space,
 * hyphen, apostrophe, bracket, question mark or ampersand turned into one underscore, letter case
 * kept. The entries run in ordinal order of their values, comparing raw character codes, so every
 * value starting with an uppercase letter comes before every value starting with a lowercase one.
 */
namespace I2.Loc
{
    /// <summary>
    /// Being static, the class cannot be instantiated, and members are reached as ScriptTerms.NAME.
    /// Because each member is const, its value is copied into the compiled code that uses it, so a
    /// changed value reaches another assembly only after that assembly is rebuilt.
    /// </summary>
    public static class ScriptTerms
    {
		/// <summary>
		/// ACTUAL_SPEEDOMETER keeps its underscore in the value as well as in the name, and it
		/// sorts first because its second character 'C' (0x43) is below the 'R' of ARE and the 'U'
		/// of AUDIO.
		/// </summary>
		public const string ACTUAL_SPEEDOMETER = "ACTUAL_SPEEDOMETER";
		/// <summary>
		/// A value of several spaced words gives one underscore per space, so "ARE YOU SURE YOU
		/// WANT TO QUIT" becomes ARE_YOU_SURE_YOU_WANT_TO_QUIT.
		/// </summary>
		public const string ARE_YOU_SURE_YOU_WANT_TO_QUIT = "ARE YOU SURE YOU WANT TO QUIT";
		public const string AUDIO = "AUDIO";
		public const string AUDIO_SETTINGS = "AUDIO SETTINGS";
		/// <summary>
		/// AUDIO SETTINGS precedes AUTOMATIC because the third characters compare 'D' before 'T';
		/// the order looks only at character codes and ignores word boundaries.
		/// </summary>
		public const string AUTOMATIC = "AUTOMATIC";
		public const string BLOOD_TYPE = "BLOOD TYPE";
		public const string BRAKE_REVERSE = "BRAKE REVERSE";
		public const string BRAKE_SENSITIVITY = "BRAKE SENSITIVITY";
		public const string CAR = "CAR";
		public const string CAR_CLASS = "CAR CLASS";
		/// <summary>
		/// CAR, CAR CLASS and CAREER show two ordering rules: a value that is a prefix of another
		/// comes first, and a space (0x20) sorts below any letter, so "CAR CLASS" precedes
		/// "CAREER".
		/// </summary>
		public const string CAREER = "CAREER";
		public const string CHANGELOG = "CHANGELOG";
		public const string CLASS = "CLASS";
		public const string CLUTCH = "CLUTCH";
		public const string CONTROLS = "CONTROLS";
		public const string COUNTRY = "COUNTRY";
		public const string CUSTOM_EVENT = "CUSTOM EVENT";
		/// <summary>
		/// Continue follows CUSTOM EVENT because its second character 'o' (0x6F) is above every
		/// uppercase letter, and it precedes the Country_ block because "Cont" compares 't' before
		/// 'u'.
		/// </summary>
		public const string Continue = "Continue";
		/// <summary>
		/// The Country_ values share the eight-character prefix "Country_", so they form one
		/// unbroken run ordered by the place name that follows, and each name repeats its value
		/// with spaces turned into underscores.
		/// </summary>
		public const string Country_Afghanistan = "Country_Afghanistan";
		public const string Country_Albania = "Country_Albania";
		public const string Country_Algeria = "Country_Algeria";
		public const string Country_Andorra = "Country_Andorra";
		public const string Country_Angola = "Country_Angola";
		public const string Country_Anguilla = "Country_Anguilla";
		public const string Country_Antarctica = "Country_Antarctica";
		public const string Country_Argentina = "Country_Argentina";
		public const string Country_Armenia = "Country_Armenia";
		public const string Country_Australia = "Country_Australia";
		public const string Country_Austria = "Country_Austria";
		public const string Country_Azerbaijan = "Country_Azerbaijan";
		public const string Country_Bahrain = "Country_Bahrain";
		public const string Country_Bangladesh = "Country_Bangladesh";
		public const string Country_Belarus = "Country_Belarus";
		public const string Country_Belgium = "Country_Belgium";
		public const string Country_Belize = "Country_Belize";
		public const string Country_Bermuda = "Country_Bermuda";
		public const string Country_Bolivia = "Country_Bolivia";
		public const string Country_Bosnia = "Country_Bosnia";
		public const string Country_Botswana = "Country_Botswana";
		public const string Country_Brazil = "Country_Brazil";
		public const string Country_Brunei = "Country_Brunei";
		public const string Country_Bulgaria = "Country_Bulgaria";
		public const string Country_Burundi = "Country_Burundi";
		public const string Country_Cambodia = "Country_Cambodia";
		public const string Country_Cameroon = "Country_Cameroon";
		public const string Country_Canada = "Country_Canada";
		/// <summary>
		/// The value keeps the space while the identifier becomes Country_Cape_Verde; a new value
		/// differing only by that space or by an underscore would map to the same identifier and
		/// fail to compile as a duplicate member.
		/// </summary>
		public const string Country_Cape_Verde = "Country_Cape Verde";
		public const string Country_Central_African_Republic = "Country_Central African Republic";
		public const string Country_Chad = "Country_Chad";
		public const string Country_Chile = "Country_Chile";
		public const string Country_China = "Country_China";
		public const string Country_Colombia = "Country_Colombia";
		public const string Country_Congo = "Country_Congo";
		public const string Country_Costa_Rica = "Country_Costa Rica";
		public const string Country_Croatia = "Country_Croatia";
		public const string Country_Cuba = "Country_Cuba";
		public const string Country_Curacao = "Country_Curacao";
		public const string Country_Cyprus = "Country_Cyprus";
		public const string Country_Czech_Republic = "Country_Czech Republic";
		public const string Country_Denmark = "Country_Denmark";
		public const string Country_Djibouti = "Country_Djibouti";
		public const string Country_Dominican_Republic = "Country_Dominican Republic";
		public const string Country_Ecuador = "Country_Ecuador";
		public const string Country_Egypt = "Country_Egypt";
		public const string Country_El_Salvador = "Country_El Salvador";
		public const string Country_England = "Country_England";
		public const string Country_Estonia = "Country_Estonia";
		public const string Country_Ethiopia = "Country_Ethiopia";
		public const string Country_Fiji = "Country_Fiji";
		public const string Country_Finland = "Country_Finland";
		public const string Country_France = "Country_France";
		public const string Country_Gabon = "Country_Gabon";
		public const string Country_Gambia = "Country_Gambia";
		public const string Country_Georgia = "Country_Georgia";
		public const string Country_Germany = "Country_Germany";
		public const string Country_Ghana = "Country_Ghana";
		public const string Country_Greece = "Country_Greece";
		public const string Country_Greenland = "Country_Greenland";
		public const string Country_Grenada = "Country_Grenada";
		public const string Country_Guam = "Country_Guam";
		public const string Country_Guatemala = "Country_Guatemala";
		public const string Country_Guinea = "Country_Guinea";
		public const string Country_Guyana = "Country_Guyana";
		public const string Country_Haiti = "Country_Haiti";
		public const string Country_Honduras = "Country_Honduras";
		/// <summary>
		/// Country_Honduras precedes Country_Hong Kong on the fourth letter of the place name, 'd'
		/// before 'g', before the space is ever reached.
		/// </summary>
		public const string Country_Hong_Kong = "Country_Hong Kong";
		public const string Country_Hungary = "Country_Hungary";
		public const string Country_Iceland = "Country_Iceland";
		public const string Country_India = "Country_India";
		public const string Country_Indonesia = "Country_Indonesia";
		public const string Country_Iran = "Country_Iran";
		public const string Country_Iraq = "Country_Iraq";
		public const string Country_Ireland = "Country_Ireland";
		public const string Country_Israel = "Country_Israel";
		public const string Country_Italy = "Country_Italy";
		public const string Country_Ivory_Coast = "Country_Ivory Coast";
		public const string Country_Jamaica = "Country_Jamaica";
		public const string Country_Japan = "Country_Japan";
		public const string Country_Jordan = "Country_Jordan";
		public const string Country_Kazakhstan = "Country_Kazakhstan";
		public const string Country_Kenya = "Country_Kenya";
		public const string Country_Kuwait = "Country_Kuwait";
		public const string Country_Kyrgyzstan = "Country_Kyrgyzstan";
		public const string Country_Laos = "Country_Laos";
		public const string Country_Latvia = "Country_Latvia";
		public const string Country_Lebanon = "Country_Lebanon";
		public const string Country_Lesotho = "Country_Lesotho";
		public const string Country_Liberia = "Country_Liberia";
		public const string Country_Libya = "Country_Libya";
		public const string Country_Liechtenstein = "Country_Liechtenstein";
		public const string Country_Lithuania = "Country_Lithuania";
		public const string Country_Luxembourg = "Country_Luxembourg";
		public const string Country_Macedonia = "Country_Macedonia";
		public const string Country_Madagascar = "Country_Madagascar";
		public const string Country_Malaysia = "Country_Malaysia";
		public const string Country_Mali = "Country_Mali";
		public const string Country_Malta = "Country_Malta";
		public const string Country_Mauritania = "Country_Mauritania";
		public const string Country_Mauritius = "Country_Mauritius";
		public const string Country_Mexico = "Country_Mexico";
		public const string Country_Micronesia = "Country_Micronesia";
		public const string Country_Moldova = "Country_Moldova";
		public const string Country_Monaco = "Country_Monaco";
		public const string Country_Mongolia = "Country_Mongolia";
		public const string Country_Montenegro = "Country_Montenegro";
		public const string Country_Morocco = "Country_Morocco";
		public const string Country_Mozambique = "Country_Mozambique";
		public const string Country_Myanmar = "Country_Myanmar";
		public const string Country_Namibia = "Country_Namibia";
		public const string Country_Nepal = "Country_Nepal";
		public const string Country_Netherlands = "Country_Netherlands";
		public const string Country_New_Zealand = "Country_New Zealand";
		public const string Country_Nicaragua = "Country_Nicaragua";
		/// <summary>
		/// Country_Niger precedes Country_Nigeria because a value that is a full prefix of a longer
		/// one sorts first.
		/// </summary>
		public const string Country_Niger = "Country_Niger";
		public const string Country_Nigeria = "Country_Nigeria";
		public const string Country_North_Korea = "Country_North Korea";
		public const string Country_Norway = "Country_Norway";
		public const string Country_Oman = "Country_Oman";
		public const string Country_Pakistan = "Country_Pakistan";
		public const string Country_Palestine = "Country_Palestine";
		public const string Country_Panama = "Country_Panama";
		public const string Country_Papua_New_Guinea = "Country_Papua New Guinea";
		public const string Country_Paraguay = "Country_Paraguay";
		public const string Country_Peru = "Country_Peru";
		public const string Country_Philippines = "Country_Philippines";
		public const string Country_Poland = "Country_Poland";
		public const string Country_Portugal = "Country_Portugal";
		/// <summary>
		/// Country_Pride sits between Portugal and Puerto Rico only because "Po" &lt; "Pr" &lt;
		/// "Pu"; the run is ordered by value text, not by any grouping of what the entries name.
		/// </summary>
		public const string Country_Pride = "Country_Pride";
		public const string Country_Puerto_Rico = "Country_Puerto Rico";
		public const string Country_Qatar = "Country_Qatar";
		public const string Country_Romania = "Country_Romania";
		public const string Country_Russian_Federation = "Country_Russian Federation";
		public const string Country_Rwanda = "Country_Rwanda";
		public const string Country_Samoa = "Country_Samoa";
		public const string Country_Saudi_Arabia = "Country_Saudi Arabia";
		public const string Country_Scotland = "Country_Scotland";
		public const string Country_Senegal = "Country_Senegal";
		public const string Country_Serbia = "Country_Serbia";
		public const string Country_Sierra_Leone = "Country_Sierra Leone";
		public const string Country_Singapore = "Country_Singapore";
		public const string Country_Slovakia = "Country_Slovakia";
		public const string Country_Slovenia = "Country_Slovenia";
		public const string Country_Somalia = "Country_Somalia";
		public const string Country_South_Africa = "Country_South Africa";
		public const string Country_South_Korea = "Country_South Korea";
		public const string Country_Spain = "Country_Spain";
		public const string Country_Sri_Lanka = "Country_Sri Lanka";
		public const string Country_Sudan = "Country_Sudan";
		public const string Country_Swaziland = "Country_Swaziland";
		public const string Country_Sweden = "Country_Sweden";
		public const string Country_Switzerland = "Country_Switzerland";
		public const string Country_Syria = "Country_Syria";
		public const string Country_Taiwan = "Country_Taiwan";
		public const string Country_Tajikistan = "Country_Tajikistan";
		public const string Country_Tanzania = "Country_Tanzania";
		public const string Country_Thailand = "Country_Thailand";
		public const string Country_Tonga = "Country_Tonga";
		/// <summary>
		/// Each of the two spaces in the place name becomes an underscore, giving
		/// Country_Trinidad_and_Tobago.
		/// </summary>
		public const string Country_Trinidad_and_Tobago = "Country_Trinidad and Tobago";
		public const string Country_Tunisia = "Country_Tunisia";
		public const string Country_Turkey = "Country_Turkey";
		public const string Country_Turkmenistan = "Country_Turkmenistan";
		public const string Country_Uganda = "Country_Uganda";
		public const string Country_Ukraine = "Country_Ukraine";
		/// <summary>
		/// The three values sharing "Country_United " are ordered by the next letter: A, then K,
		/// then S.
		/// </summary>
		public const string Country_United_Arab_Emirates = "Country_United Arab Emirates";
		public const string Country_United_Kingdom = "Country_United Kingdom";
		public const string Country_United_States = "Country_United States";
		public const string Country_Uruguay = "Country_Uruguay";
		public const string Country_Uzbekistan = "Country_Uzbekistan";
		public const string Country_Venezuela = "Country_Venezuela";
		public const string Country_Vietnam = "Country_Vietnam";
		public const string Country_Wales = "Country_Wales";
		public const string Country_Yemen = "Country_Yemen";
		public const string Country_Zambia = "Country_Zambia";
		public const string Country_Zimbabwe = "Country_Zimbabwe";
		/// <summary>
		/// Mixed case inside one value is kept in the name, so "DAILY EVENT not working" gives
		/// DAILY_EVENT_not_working; it follows the Country_ block because 'D' (0x44) is above 'C'
		/// (0x43).
		/// </summary>
		public const string DAILY_EVENT_not_working = "DAILY EVENT not working";
		public const string DIFFICULTY = "DIFFICULTY";
		public const string DISCARD = "DISCARD";
		public const string ENGINE_VOLUME = "ENGINE VOLUME";
		public const string ENTRANTS = "ENTRANTS";
		public const string EVENT_RESULTS = "EVENT RESULTS";
		/// <summary>
		/// EXIT precedes "Exit to desktop" because 'X' (0x58) is below 'x' (0x78), so an all-caps
		/// value comes ahead of its mixed-case neighbour.
		/// </summary>
		public const string EXIT = "EXIT";
		public const string Exit_to_desktop = "Exit to desktop";
		public const string FILTER = "FILTER";
		public const string FOV = "FOV";
		public const string FRIENDS = "FRIENDS";
		public const string FULLSCREEN = "FULLSCREEN";
		public const string GAMEPLAY = "GAMEPLAY";
		public const string GAMMA = "GAMMA";
		public const string GRAPHICS = "GRAPHICS";
		public const string GRAPHICS_SETTINGS = "GRAPHICS SETTINGS";
		public const string HANDBRAKE = "HANDBRAKE";
		public const string HIGH = "HIGH";
		public const string HIGHEST = "HIGHEST";
		public const string HORN = "HORN";
		public const string HUD = "HUD";
		public const string LIVERY = "LIVERY";
		public const string LOCATION = "LOCATION";
		public const string LOW = "LOW";
		public const string LOWEST = "LOWEST";
		public const string Language = "Language";
		public const string Language_Settings = "Language Settings";
		public const string MASTER_VOLUME = "MASTER VOLUME";
		public const string MEDIUM = "MEDIUM";
		public const string MENU_MUSIC = "MENU MUSIC";
		public const string MUSIC_VOLUME = "MUSIC VOLUME";
		public const string NEXT_SONG = "NEXT SONG";
		public const string NO = "NO";
		public const string OFF = "OFF";
		public const string ON = "ON";
		public const string Pause = "Pause";
		public const string Photo_Mode = "Photo Mode";
		public const string Practice_Stage = "Practice Stage";
		public const string QUALITY = "QUALITY";
		public const string RACE = "RACE";
		public const string RALLY_IN_PROGRESS = "RALLY IN PROGRESS";
		public const string REPLAY_VOLUME = "REPLAY VOLUME";
		public const string RESOLUTION = "RESOLUTION";
		public const string RESTART_STAGE = "RESTART STAGE";
		public const string RESTORE_DEFAULTS = "RESTORE DEFAULTS";
		public const string ROAM = "ROAM";
		public const string Rally_Events = "Rally Events";
		public const string Rally_School = "Rally School";
		public const string Recover_Car = "Recover Car";
		public const string Restart = "Restart";
		public const string Resume = "Resume";
		public const string Retire = "Retire";
		/// <summary>
		/// RetireFromSeason has no spaces, so its name and value are identical; camel-case values
		/// keep their capitals unchanged.
		/// </summary>
		public const string RetireFromSeason = "RetireFromSeason";
		public const string SFX_VOLUME = "SFX VOLUME";
		public const string SHIFT_DOWN = "SHIFT DOWN";
		public const string SHIFT_UP = "SHIFT UP";
		public const string SPEEDOMETER = "SPEEDOMETER";
		public const string SPLIT_TIMES = "SPLIT TIMES";
		public const string STABILITY_ASSIST = "STABILITY ASSIST";
		public const string STAGE = "STAGE";
		/// <summary>
		/// STAGE 1 to STAGE 10 are ordered as text, not as numbers: "STAGE 10" precedes "STAGE 2"
		/// because '1' (0x31) is below '2' (0x32) and comparison stops at the first differing
		/// character, and "STAGE 9" precedes "STAGE COMPLETE" because digits sit below uppercase
		/// letters.
		/// </summary>
		public const string STAGE_1 = "STAGE 1";
		public const string STAGE_10 = "STAGE 10";
		public const string STAGE_2 = "STAGE 2";
		public const string STAGE_3 = "STAGE 3";
		public const string STAGE_4 = "STAGE 4";
		public const string STAGE_5 = "STAGE 5";
		public const string STAGE_6 = "STAGE 6";
		public const string STAGE_7 = "STAGE 7";
		public const string STAGE_8 = "STAGE 8";
		public const string STAGE_9 = "STAGE 9";
		public const string STAGE_COMPLETE = "STAGE COMPLETE";
		public const string STAGE_RESULTS = "STAGE RESULTS";
		/// <summary>
		/// STAGES comes after every "STAGE " value because the space (0x20) in those values is
		/// below 'S' (0x53).
		/// </summary>
		public const string STAGES = "STAGES";
		public const string STEER_ASSIST = "STEER ASSIST";
		public const string STEER_LEFT = "STEER LEFT";
		public const string STEER_RIGHT = "STEER RIGHT";
		public const string STEERING_SENSITIVITY = "STEERING SENSITIVITY";
		/// <summary>
		/// Settings is placed after the STEER values, not near SFX VOLUME, because its second
		/// character 'e' is lowercase and outranks every uppercase second character.
		/// </summary>
		public const string Settings = "Settings";
		public const string THROTTLE_SENSITIVITY = "THROTTLE SENSITIVITY";
		public const string TIME_CHASER = "TIME CHASER";
		public const string TIMERS = "TIMERS";
		public const string TOP = "TOP";
		public const string UNITS = "UNITS";
		public const string VIBRATION = "VIBRATION";
		public const string VIEW_LEADERBOARD = "VIEW LEADERBOARD";
		public const string VSYNC = "VSYNC";
		public const string Vibration_Strength = "Vibration Strength";
		public const string View_Replay = "View Replay";
		public const string WEATHER = "WEATHER";
		public const string YES = "YES";
		/// <summary>
		/// abs opens the run of values starting with a lowercase letter, which follows YES because
		/// 'a' (0x61) is above 'Y' (0x59); a new lowercase-led value belongs somewhere from here
		/// on.
		/// </summary>
		public const string abs = "abs";
		/// <summary>
		/// Several terms have companions made by appending " hint" or " info" to a base value, as
		/// abs, abs hint and abs info; a suffix that starts with a space keeps the companions
		/// directly after their base in ordinal order.
		/// </summary>
		public const string abs_hint = "abs hint";
		public const string abs_info = "abs info";
		public const string accelerate = "accelerate";
		public const string advanced_controls = "advanced controls";
		public const string advanced_settings = "advanced settings";
		public const string africa = "africa";
		public const string afternoon = "afternoon";
		public const string ai_difficulty = "ai difficulty";
		/// <summary>
		/// Each ai difficulty level is followed by the same value plus " info", as "ai difficulty
		/// easy" then "ai difficulty easy info", and the levels run in alphabetical order of the
		/// level word: easy, master, normal, novice, skilled.
		/// </summary>
		public const string ai_difficulty_easy = "ai difficulty easy";
		public const string ai_difficulty_easy_info = "ai difficulty easy info";
		public const string ai_difficulty_master = "ai difficulty master";
		public const string ai_difficulty_master_info = "ai difficulty master info";
		public const string ai_difficulty_normal = "ai difficulty normal";
		public const string ai_difficulty_normal_info = "ai difficulty normal info";
		public const string ai_difficulty_novice = "ai difficulty novice";
		public const string ai_difficulty_novice_info = "ai difficulty novice info";
		public const string ai_difficulty_skilled = "ai difficulty skilled";
		public const string ai_difficulty_skilled_info = "ai difficulty skilled info";
		public const string ambient_occlusion = "ambient occlusion";
		/// <summary>
		/// A hyphen in the value becomes an underscore in the name, so "anti-aliasing" maps to
		/// anti_aliasing.
		/// </summary>
		public const string anti_aliasing = "anti-aliasing";
		public const string aperture = "aperture";
		/// <summary>
		/// Trailing punctuation still yields an underscore, so "are you sure?" maps to
		/// are_you_sure_, the last underscore taking the place of the question mark.
		/// </summary>
		public const string are_you_sure_ = "are you sure?";
		public const string aspiration = "aspiration";
		public const string auto_countersteer_hint = "auto countersteer hint";
		/// <summary>
		/// "auto countersteer hint" precedes "auto-repair" because a space (0x20) is below a hyphen
		/// (0x2D), and "auto-repair" precedes "autofocus" because a hyphen is below 'f'.
		/// </summary>
		public const string auto_repair = "auto-repair";
		public const string autofocus = "autofocus";
		public const string begin = "begin";
		public const string begin_stage = "begin stage";
		public const string best = "best";
		public const string bloom = "bloom";
		public const string bodywork = "bodywork";
		/// <summary>
		/// "bonus failed" precedes the bonus_ values because a space (0x20) is below an underscore
		/// (0x5F); inside that group bonus_lt_cube, bonus_lt_high and bonus_lt_low precede
		/// bonus_ltvanlow_b because '_' is below 'v'.
		/// </summary>
		public const string bonus_failed = "bonus failed";
		public const string bonus_dunevan = "bonus_dunevan";
		public const string bonus_kamaz = "bonus_kamaz";
		public const string bonus_loggingscania = "bonus_loggingscania";
		public const string bonus_lt_cube = "bonus_lt_cube";
		public const string bonus_lt_high = "bonus_lt_high";
		public const string bonus_lt_low = "bonus_lt_low";
		public const string bonus_ltvanlow_b = "bonus_ltvanlow_b";
		public const string bonus_piaggio = "bonus_piaggio";
		public const string brake_deadzone = "brake deadzone";
		public const string braking = "braking";
		public const string camera_rotation_damping = "camera rotation damping";
		public const string camera_settings = "camera settings";
		public const string camera_shake = "camera shake";
		/// <summary>
		/// The car_ values already use underscores, so each name equals its value; car_037 sorts
		/// first because digits (0x30 to 0x39) are below lowercase letters, and car_2002 precedes
		/// car_205 because, after the shared "car_20", '0' comes before '5'.
		/// </summary>
		public const string car_037 = "car_037";
		public const string car_2002 = "car_2002";
		public const string car_205 = "car_205";
		public const string car_240 = "car_240";
		public const string car_405 = "car_405";
		public const string car_a1 = "car_a1";
		public const string car_ae86 = "car_ae86";
		public const string car_alpine = "car_alpine";
		public const string car_celica = "car_celica";
		/// <summary>
		/// car_celica185 follows car_celica because the shorter value is its prefix.
		/// </summary>
		public const string car_celica185 = "car_celica185";
		public const string car_cosworth = "car_cosworth";
		public const string car_deltona = "car_deltona";
		public const string car_escort_v1 = "car_escort_v1";
		public const string car_escort_v2 = "car_escort_v2";
		public const string car_evo6 = "car_evo6";
		public const string car_f288 = "car_f288";
		public const string car_f308 = "car_f308";
		public const string car_fiat_131 = "car_fiat_131";
		public const string car_kadette = "car_kadette";
		public const string car_lada = "car_lada";
		public const string car_lanciaecv1 = "car_lanciaecv1";
		public const string car_lanciaecv2 = "car_lanciaecv2";
		public const string car_m1 = "car_m1";
		public const string car_m3 = "car_m3";
		public const string car_metro = "car_metro";
		public const string car_mini = "car_mini";
		public const string car_mr2 = "car_mr2";
		public const string car_porsche_911_60 = "car_porsche_911_60";
		public const string car_porsche_911_70 = "car_porsche_911_70";
		public const string car_quattro_rs002 = "car_quattro_rs002";
		public const string car_quattro_v3 = "car_quattro_v3";
		public const string car_renault5 = "car_renault5";
		public const string car_renault5_maxi = "car_renault5_maxi";
		public const string car_rs1700t = "car_rs1700t";
		public const string car_rs200 = "car_rs200";
		public const string car_rs500 = "car_rs500";
		public const string car_rx3 = "car_rx3";
		public const string car_rx7 = "car_rx7";
		public const string car_rx7s = "car_rx7s";
		public const string car_s1e2 = "car_s1e2";
		public const string car_s4 = "car_s4";
		public const string car_stratos = "car_stratos";
		public const string car_wrx = "car_wrx";
		public const string change_camera = "change camera";
		public const string clean_car = "clean car";
		public const string complete = "complete";
		public const string completion = "completion";
		/// <summary>
		/// conclusion1 to conclusion10 are ordered as text, so conclusion10 comes directly after
		/// conclusion1 and before conclusion2, the same pattern as the intro, damage_ and STAGE
		/// numbered runs.
		/// </summary>
		public const string conclusion1 = "conclusion1";
		public const string conclusion10 = "conclusion10";
		public const string conclusion2 = "conclusion2";
		public const string conclusion3 = "conclusion3";
		public const string conclusion4 = "conclusion4";
		public const string conclusion5 = "conclusion5";
		public const string conclusion6 = "conclusion6";
		public const string conclusion7 = "conclusion7";
		public const string conclusion8 = "conclusion8";
		public const string conclusion9 = "conclusion9";
		/// <summary>
		/// "contine season" follows conclusion9 because "conc" &lt; "cont", and precedes "contrast"
		/// because 'i' is below 'r'.
		/// </summary>
		public const string contine_season = "contine season";
		public const string contrast = "contrast";
		public const string counter_steer_factor_hint = "counter steer factor hint";
		/// <summary>
		/// country_sardinia starts with a lowercase c, so it sorts among the lowercase-led values
		/// between "counter steer factor hint" and "credits", far from the Country_ block; the case
		/// of the first letter alone decides which run a value joins.
		/// </summary>
		public const string country_sardinia = "country_sardinia";
		public const string credits = "credits";
		public const string crowd_sfx = "crowd sfx";
		/// <summary>
		/// The damage level values pair each level with an " info" companion in the same way as ai
		/// difficulty: default, heavy, light, none and severe each appear twice, plain and then
		/// with " info", after the base "damage level".
		/// </summary>
		public const string damage_level = "damage level";
		public const string damage_level_default = "damage level default";
		public const string damage_level_default_info = "damage level default info";
		public const string damage_level_heavy = "damage level heavy";
		public const string damage_level_heavy_info = "damage level heavy info";
		public const string damage_level_light = "damage level light";
		public const string damage_level_light_info = "damage level light info";
		public const string damage_level_none = "damage level none";
		public const string damage_level_none_info = "damage level none info";
		public const string damage_level_severe = "damage level severe";
		public const string damage_level_severe_info = "damage level severe info";
		/// <summary>
		/// damage_1 to damage_37 form 37 constants with no gap, each name equal to its value;
		/// ordered as text, damage_1 is followed by damage_10 to damage_19 before damage_2, and
		/// damage_3 by damage_30 to damage_37 before damage_4. All of them follow the "damage
		/// level" values because a space (0x20) is below an underscore (0x5F).
		/// </summary>
		public const string damage_1 = "damage_1";
		public const string damage_10 = "damage_10";
		public const string damage_11 = "damage_11";
		public const string damage_12 = "damage_12";
		public const string damage_13 = "damage_13";
		public const string damage_14 = "damage_14";
		public const string damage_15 = "damage_15";
		public const string damage_16 = "damage_16";
		public const string damage_17 = "damage_17";
		public const string damage_18 = "damage_18";
		public const string damage_19 = "damage_19";
		public const string damage_2 = "damage_2";
		public const string damage_20 = "damage_20";
		public const string damage_21 = "damage_21";
		public const string damage_22 = "damage_22";
		public const string damage_23 = "damage_23";
		public const string damage_24 = "damage_24";
		public const string damage_25 = "damage_25";
		public const string damage_26 = "damage_26";
		public const string damage_27 = "damage_27";
		public const string damage_28 = "damage_28";
		public const string damage_29 = "damage_29";
		public const string damage_3 = "damage_3";
		public const string damage_30 = "damage_30";
		public const string damage_31 = "damage_31";
		public const string damage_32 = "damage_32";
		public const string damage_33 = "damage_33";
		public const string damage_34 = "damage_34";
		public const string damage_35 = "damage_35";
		public const string damage_36 = "damage_36";
		public const string damage_37 = "damage_37";
		public const string damage_4 = "damage_4";
		public const string damage_5 = "damage_5";
		public const string damage_6 = "damage_6";
		public const string damage_7 = "damage_7";
		public const string damage_8 = "damage_8";
		public const string damage_9 = "damage_9";
		/// <summary>
		/// This value shows several rules at once: the space before the bracket and the bracket
		/// itself each give an underscore, hence the double underscore, the apostrophe gives the
		/// one in don_t, and the closing bracket gives the trailing underscore.
		/// </summary>
		public const string demo_text__don_t_translate_for_fullgame_ = "demo text (don't translate for fullgame)";
		public const string depth_of_field = "depth of field";
		public const string developer = "developer";
		public const string dirt = "dirt";
		public const string distance = "distance";
		public const string distance_blur = "distance blur";
		public const string dnf_confirmation = "dnf confirmation";
		public const string effects_mode = "effects mode";
		public const string engine = "engine";
		public const string environment_artist = "environment artist";
		public const string events = "events";
		public const string exposure = "exposure";
		public const string film_grain = "film grain";
		public const string fog = "fog";
		public const string framerate_cap = "framerate cap";
		public const string gearbox = "gearbox";
		public const string go = "go";
		public const string gravel = "gravel";
		/// <summary>
		/// The group values run 2, 3, 4, a, b, s because digits sort below lowercase letters;
		/// lore_group2 to lore_groups further down follow the same suffix order, using an
		/// underscore and no space.
		/// </summary>
		public const string group_2 = "group 2";
		public const string group_3 = "group 3";
		public const string group_4 = "group 4";
		public const string group_a = "group a";
		public const string group_b = "group b";
		public const string group_s = "group s";
		public const string handling_help = "handling help";
		public const string hide_ui = "hide ui";
		public const string history = "history";
		public const string in_career_mode = "in career mode";
		public const string in_progress = "in progress";
		/// <summary>
		/// intro1 to intro15 follow text order: intro1, then intro10 to intro15, then intro2 to
		/// intro9; "introduction" comes after intro9 because the digit '9' is below 'd'.
		/// </summary>
		public const string intro1 = "intro1";
		public const string intro10 = "intro10";
		public const string intro11 = "intro11";
		public const string intro12 = "intro12";
		public const string intro13 = "intro13";
		public const string intro14 = "intro14";
		public const string intro15 = "intro15";
		public const string intro2 = "intro2";
		public const string intro3 = "intro3";
		public const string intro4 = "intro4";
		public const string intro5 = "intro5";
		public const string intro6 = "intro6";
		public const string intro7 = "intro7";
		public const string intro8 = "intro8";
		public const string intro9 = "intro9";
		public const string introduction = "introduction";
		public const string joystick = "joystick";
		public const string keyboard = "keyboard";
		public const string leaderboard_tool = "leaderboard tool";
		public const string lens_dirt = "lens dirt";
		public const string logging = "logging";
		public const string look_back = "look back";
		public const string look_forward = "look forward";
		public const string look_left = "look left";
		public const string look_right = "look right";
		public const string lore_group2 = "lore_group2";
		public const string lore_group3 = "lore_group3";
		public const string lore_group4 = "lore_group4";
		public const string lore_groupa = "lore_groupa";
		public const string lore_groupb = "lore_groupb";
		public const string lore_groups = "lore_groups";
		public const string manual = "manual";
		public const string miles = "miles";
		public const string morning = "morning";
		public const string natural_aspiration = "natural aspiration";
		public const string new_car_unlocked = "new car unlocked";
		public const string night = "night";
		public const string none = "none";
		public const string odometer = "odometer";
		public const string online_events = "online events";
		/// <summary>
		/// An ampersand between two spaces gives three underscores in a row, so "original sound
		/// track &amp; sfx" maps to original_sound_track___sfx, and "vehicle &amp; environment
		/// artist" further down maps to vehicle___environment_artist.
		/// </summary>
		public const string original_sound_track___sfx = "original sound track & sfx";
		public const string podiums = "podiums";
		public const string profile = "profile";
		public const string puncture = "puncture";
		public const string quit_career_warning = "quit career warning";
		public const string quit_to_menu = "quit to menu";
		public const string radiator = "radiator";
		public const string rain = "rain";
		public const string rally = "rally";
		/// <summary>
		/// rally precedes rallyschool1 to rallyschool3 as their prefix, and randomize follows them
		/// because 'l' is below 'n' at the fourth letter.
		/// </summary>
		public const string rallyschool1 = "rallyschool1";
		public const string rallyschool2 = "rallyschool2";
		public const string rallyschool3 = "rallyschool3";
		public const string randomize = "randomize";
		public const string remaining = "remaining";
		/// <summary>
		/// "repair puncture" precedes the "repairs" values because a space is below 's'; those
		/// values then run alphabetically from cleancar to turbo.
		/// </summary>
		public const string repair_puncture = "repair puncture";
		public const string repairs_cleancar = "repairs cleancar";
		public const string repairs_engine = "repairs engine";
		public const string repairs_gearbox = "repairs gearbox";
		public const string repairs_radiator = "repairs radiator";
		public const string repairs_suspension = "repairs suspension";
		public const string repairs_turbo = "repairs turbo";
		public const string reset_career_button = "reset career button";
		public const string reset_career_confirmation = "reset career confirmation";
		public const string reset_unlocked_cars = "reset unlocked cars";
		public const string reset_unlocked_cars_confirmation = "reset unlocked cars confirmation";
		public const string restart_stage_bonus_warning = "restart stage bonus warning";
		/// <summary>
		/// "restart stage bonus warning" precedes restartStageConfirm1 because a space sorts below
		/// 'S', and restartStageConfirm1 precedes "restarts" because uppercase 'S' (0x53) is below
		/// lowercase 's' (0x73).
		/// </summary>
		public const string restartStageConfirm1 = "restartStageConfirm1";
		public const string restarts = "restarts";
		public const string restarts_left = "restarts left";
		public const string restarts_remaining = "restarts remaining";
		public const string restarts_remaining_season = "restarts remaining season";
		public const string retireFromSeasonConfirm1 = "retireFromSeasonConfirm1";
		public const string retireFromSeasonConfirm2 = "retireFromSeasonConfirm2";
		public const string roll = "roll";
		public const string saturation = "saturation";
		public const string save_and_quit_to_menu = "save and quit to menu";
		public const string season_standings = "season standings";
		public const string shadow_distance = "shadow distance";
		public const string shadow_resolution = "shadow resolution";
		public const string shuffle = "shuffle";
		public const string shuffle_weather = "shuffle weather";
		/// <summary>
		/// Bracketed text follows the same mapping as the demo value above: "single stage (dont
		/// translate for full game)" gives a double underscore before dont and a trailing
		/// underscore.
		/// </summary>
		public const string single_stage__dont_translate_for_full_game_ = "single stage (dont translate for full game)";
		public const string slalom = "slalom";
		public const string snow = "snow";
		public const string speed = "speed";
		public const string speed_sensitivity = "speed sensitivity";
		public const string speed_sensitivity_info = "speed sensitivity info";
		public const string stability_assist_hint = "stability assist hint";
		public const string stability_assist_info = "stability assist info";
		public const string stage_completion = "stage completion";
		public const string stage_wins = "stage wins";
		public const string steer_correction = "steer correction";
		public const string steering_deadzone = "steering deadzone";
		public const string sunset = "sunset";
		/// <summary>
		/// "supercharged aspiration" precedes "supercharger" on 'd' before 'r', and the twincharged
		/// pair below has the same order; the four "aspiration" values lie far apart because order
		/// is by whole value, so finding them by suffix takes a text search.
		/// </summary>
		public const string supercharged_aspiration = "supercharged aspiration";
		public const string supercharger = "supercharger";
		public const string suspension = "suspension";
		public const string tarmac = "tarmac";
		public const string temperature = "temperature";
		public const string terminal_damage = "terminal damage";
		public const string terminal_damage_label = "terminal damage label";
		public const string the_racing_line = "the racing line";
		public const string throttle_deadzone = "throttle deadzone";
		/// <summary>
		/// "throttle deadzone" precedes throttlecontrol because a space is below 'c';
		/// throttlecontrol has no space, so its name and value match.
		/// </summary>
		public const string throttlecontrol = "throttlecontrol";
		public const string time = "time";
		public const string transmission = "transmission";
		public const string transmission_info = "transmission info";
		public const string triwheelers = "triwheelers";
		public const string trucks = "trucks";
		public const string turbo = "turbo";
		public const string turbo_aspiration = "turbo aspiration";
		public const string twincharged_aspiration = "twincharged aspiration";
		public const string twincharger = "twincharger";
		public const string unlocked_bonus = "unlocked bonus";
		public const string unlocked_season = "unlocked season";
		public const string vans = "vans";
		/// <summary>
		/// "vehicle &amp; environment artist" precedes "vehicle artist" because '&amp;' (0x26) is
		/// below 'a' (0x61).
		/// </summary>
		public const string vehicle___environment_artist = "vehicle & environment artist";
		public const string vehicle_artist = "vehicle artist";
		public const string vehicle_lore = "vehicle lore";
		public const string vertical = "vertical";
		public const string vignette = "vignette";
		public const string volumetric_light_quality = "volumetric light quality";
		public const string waiting = "waiting";
		public const string weekly_event = "weekly event";
		public const string weight_transfer = "weight transfer";
		/// <summary>
		/// This value sorts after "weight transfer" because 'l' is above 'i' at the third letter,
		/// and maps to a name with a double underscore before dont and a trailing underscore.
		/// </summary>
		public const string welcome_to_the_demo__dont_translate_for_fullgame_ = "welcome to the demo (dont translate for fullgame)";
		public const string you = "you";
		public const string zoom = "zoom";
	}
}
