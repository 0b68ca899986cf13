/// <summary>
/// Holds the string ids of the game's statistics and a table that pairs each id with the kind of
/// number it stores. The static constructor first gives each name field a string equal to the
/// field's own name, then builds allStats from those fields. The table has 52 per-prefix groups,
/// each with the suffixes _odo, _pod and _events, followed by ten general counters. Callers can
/// read one id through its field, or walk allStats to handle every stat together with its Int or
/// Float kind. Because any access to a static member runs the static constructor first, outside
/// code sees the fields and the table already filled.
/// </summary>
public class GameStatNames
{
	/// <summary>
	/// One row of allStats: a stat id plus the kind of number it holds. It is a class with public
	/// mutable fields, so each element of allStats is a shared reference, and changing id or type
	/// through one reader changes what every other reader of the array sees. An instance created
	/// with no initializer has id null and type Int, because Int is the enum's zero value.
	/// </summary>
	public class StatInstance
	{
		/// <summary>
		/// Holds the string that one name field contained when the table was built. A later
		/// assignment to that static field does not update this id, because the reference was
		/// copied into this field while the static constructor ran.
		/// </summary>
		public string id;

		/// <summary>
		/// Tells a reader whether the stat is kept as a whole number or a fractional one. The only
		/// Float entry in allStats is TimeAirborneInFreeRoam.
		/// </summary>
		public StatType type;
	}

	/// <summary>
	/// The two kinds of stat value. With no explicit numbers, Int is 0 and Float is 1, so an unset
	/// type field, or a cast from 0, reads as Int.
	/// </summary>
	public enum StatType
	{
		/// <summary>
		/// Used by 165 of the 166 entries in allStats.
		/// </summary>
		Int,
		/// <summary>
		/// Chosen for exactly one entry, the only one in allStats whose kind is not Int.
		/// </summary>
		Float
	}

	/// <summary>
	/// First of the per-prefix groups. Each prefix has three fields, with the suffixes _odo, _pod
	/// and _events, declared together in that order, and each field is filled with a string equal
	/// to its own name. The fields are static and not readonly, so they hold null until the static
	/// constructor has run; any outside read triggers that constructor first.
	/// </summary>
	public static string piccolo_odo;

	/// <summary>
	/// The middle member of the group. Like the _odo and _events members, its entry in allStats is
	/// marked Int, and the same holds for all three suffixes of every prefix.
	/// </summary>
	public static string piccolo_pod;

	public static string piccolo_events;

	public static string montaine_odo;

	public static string montaine_pod;

	public static string montaine_events;

	public static string esky_v1_odo;

	public static string esky_v1_pod;

	public static string esky_v1_events;

	/// <summary>
	/// C# identifiers cannot begin with a digit, so prefixes such as 220, 119i, 4r6, 502 and 504
	/// carry a leading underscore in the field name. The stored id keeps that underscore as well,
	/// so the text is "_220_odo", not "220_odo". Any lookup by id text must include it.
	/// </summary>
	public static string _220_odo;

	public static string _220_pod;

	public static string _220_events;

	public static string _119i_odo;

	public static string _119i_pod;

	public static string _119i_events;

	public static string esky_v2_odo;

	public static string esky_v2_pod;

	public static string esky_v2_events;

	public static string wedge_odo;

	public static string wedge_pod;

	public static string wedge_events;

	public static string nonno_odo;

	public static string nonno_pod;

	public static string nonno_events;

	public static string cavallo_odo;

	public static string cavallo_pod;

	public static string cavallo_events;

	public static string _119e_odo;

	public static string _119e_pod;

	public static string _119e_events;

	public static string rotary3_odo;

	public static string rotary3_pod;

	public static string rotary3_events;

	public static string cinq_odo;

	public static string cinq_pod;

	public static string cinq_events;

	public static string cozzie_sr5_odo;

	public static string cozzie_sr5_pod;

	public static string cozzie_sr5_events;

	public static string whip_odo;

	public static string whip_pod;

	public static string whip_events;

	public static string uberwhip_odo;

	public static string uberwhip_pod;

	public static string uberwhip_events;

	public static string turbobrick_odo;

	public static string turbobrick_pod;

	public static string turbobrick_events;

	public static string original_odo;

	public static string original_pod;

	public static string original_events;

	public static string hammer_v1_odo;

	public static string hammer_v1_pod;

	public static string hammer_v1_events;

	public static string hammer_v2_odo;

	public static string hammer_v2_pod;

	public static string hammer_v2_events;

	public static string hammer_v3_odo;

	public static string hammer_v3_pod;

	public static string hammer_v3_events;

	public static string monster_odo;

	public static string monster_pod;

	public static string monster_events;

	public static string gorilla4s_odo;

	public static string gorilla4s_pod;

	public static string gorilla4s_events;

	public static string _4r6_odo;

	public static string _4r6_pod;

	public static string _4r6_events;

	public static string cozzie_sr2_odo;

	public static string cozzie_sr2_pod;

	public static string cozzie_sr2_events;

	public static string _502_odo;

	public static string _502_pod;

	public static string _502_events;

	public static string cinqb_odo;

	public static string cinqb_pod;

	public static string cinqb_events;

	public static string rotaryb7_odo;

	public static string rotaryb7_pod;

	public static string rotaryb7_events;

	public static string cavallo882_odo;

	public static string cavallo882_pod;

	public static string cavallo882_events;

	public static string yoda_odo;

	public static string yoda_pod;

	public static string yoda_events;

	public static string cozziesr71_odo;

	public static string cozziesr71_pod;

	public static string cozziesr71_events;

	/// <summary>
	/// A separate group from speedvan_low, with its own three ids. Because "speedvan_low_b_odo" and
	/// "speedvan_low_odo" begin with the same text, a match on the prefix "speedvan_low" alone
	/// would catch both groups. The same is true of cinq and cinqb, and of cavallo and cavallo882.
	/// </summary>
	public static string speedvan_low_b_odo;

	public static string speedvan_low_b_pod;

	public static string speedvan_low_b_events;

	public static string eibenhammer_odo;

	public static string eibenhammer_pod;

	public static string eibenhammer_events;

	public static string rotarys7_odo;

	public static string rotarys7_pod;

	public static string rotarys7_events;

	public static string superbaus_odo;

	public static string superbaus_pod;

	public static string superbaus_events;

	public static string umibozu_odo;

	public static string umibozu_pod;

	public static string umibozu_events;

	public static string _504_odo;

	public static string _504_pod;

	public static string _504_events;

	public static string t22_odo;

	public static string t22_pod;

	public static string t22_events;

	public static string gorillae1_odo;

	public static string gorillae1_pod;

	public static string gorillae1_events;

	public static string gorillae2_odo;

	public static string gorillae2_pod;

	public static string gorillae2_events;

	public static string cosworth90_odo;

	public static string cosworth90_pod;

	public static string cosworth90_events;

	public static string gorillona_odo;

	public static string gorillona_pod;

	public static string gorillona_events;

	public static string fujin_odo;

	public static string fujin_pod;

	public static string fujin_events;

	public static string evo6_odo;

	public static string evo6_pod;

	public static string evo6_events;

	public static string liftback_odo;

	public static string liftback_pod;

	public static string liftback_events;

	public static string speedvan_low_odo;

	public static string speedvan_low_pod;

	public static string speedvan_low_events;

	public static string speedvan_high_odo;

	public static string speedvan_high_pod;

	public static string speedvan_high_events;

	public static string cubevan_odo;

	public static string cubevan_pod;

	public static string cubevan_events;

	public static string monkey_odo;

	public static string monkey_pod;

	public static string monkey_events;

	public static string small_logger_odo;

	public static string small_logger_pod;

	public static string small_logger_events;

	public static string big_logger_odo;

	public static string big_logger_pod;

	public static string big_logger_events;

	public static string dakar_truck_odo;

	public static string dakar_truck_pod;

	public static string dakar_truck_events;

	public static string selronex_van_odo;

	public static string selronex_van_pod;

	public static string selronex_van_events;

	/// <summary>
	/// Ten general counters follow the per-prefix groups. They are not split into three suffixes,
	/// and in allStats they sit after all 156 per-prefix entries, at indices 156 through 165.
	/// </summary>
	public static string DriftTracksPlayed;

	public static string DriftkhanasPlayed;

	public static string MtnLevelsPlayed;

	public static string FellIntoWaterCount;

	/// <summary>
	/// The one Float stat in the table. Code that reads or writes stats by kind must treat this id
	/// as fractional, while every other id is marked Int.
	/// </summary>
	public static string TimeAirborneInFreeRoam;

	public static string PaintJobCount;

	public static string BlocksSmashedCount;

	public static string SpinZoneCount;

	public static string DonutCount;

	public static string PerfectDriftLineCount;

	/// <summary>
	/// Table of every stat with its kind, filled once by the static constructor with a fixed length
	/// of 166. Its order follows the field declarations except near the end of the per-prefix
	/// groups, so code should find a stat by its id rather than by an index worked out from
	/// declaration order.
	/// </summary>
	public static StatInstance[] allStats;

	/// <summary>
	/// Runs once, before the first access to any static member of the class. The body does two
	/// ordered steps: it gives each name field its id, then builds allStats from those fields. The
	/// order matters, because building allStats before the assignments would copy null into every
	/// id while the fields are still unset.
	/// </summary>
	static GameStatNames()
	{
		// Each assignment stores a literal equal to the field's name, so reading the field and
		// writing the id as text give the same string. Renaming a field without also changing its
		// literal would break that match.
		piccolo_odo = "piccolo_odo";
		piccolo_pod = "piccolo_pod";
		piccolo_events = "piccolo_events";
		montaine_odo = "montaine_odo";
		montaine_pod = "montaine_pod";
		montaine_events = "montaine_events";
		esky_v1_odo = "esky_v1_odo";
		esky_v1_pod = "esky_v1_pod";
		esky_v1_events = "esky_v1_events";
		_220_odo = "_220_odo";
		_220_pod = "_220_pod";
		_220_events = "_220_events";
		_119i_odo = "_119i_odo";
		_119i_pod = "_119i_pod";
		_119i_events = "_119i_events";
		esky_v2_odo = "esky_v2_odo";
		esky_v2_pod = "esky_v2_pod";
		esky_v2_events = "esky_v2_events";
		wedge_odo = "wedge_odo";
		wedge_pod = "wedge_pod";
		wedge_events = "wedge_events";
		nonno_odo = "nonno_odo";
		nonno_pod = "nonno_pod";
		nonno_events = "nonno_events";
		cavallo_odo = "cavallo_odo";
		cavallo_pod = "cavallo_pod";
		cavallo_events = "cavallo_events";
		_119e_odo = "_119e_odo";
		_119e_pod = "_119e_pod";
		_119e_events = "_119e_events";
		rotary3_odo = "rotary3_odo";
		rotary3_pod = "rotary3_pod";
		rotary3_events = "rotary3_events";
		cinq_odo = "cinq_odo";
		cinq_pod = "cinq_pod";
		cinq_events = "cinq_events";
		cozzie_sr5_odo = "cozzie_sr5_odo";
		cozzie_sr5_pod = "cozzie_sr5_pod";
		cozzie_sr5_events = "cozzie_sr5_events";
		whip_odo = "whip_odo";
		whip_pod = "whip_pod";
		whip_events = "whip_events";
		uberwhip_odo = "uberwhip_odo";
		uberwhip_pod = "uberwhip_pod";
		uberwhip_events = "uberwhip_events";
		turbobrick_odo = "turbobrick_odo";
		turbobrick_pod = "turbobrick_pod";
		turbobrick_events = "turbobrick_events";
		original_odo = "original_odo";
		original_pod = "original_pod";
		original_events = "original_events";
		hammer_v1_odo = "hammer_v1_odo";
		hammer_v1_pod = "hammer_v1_pod";
		hammer_v1_events = "hammer_v1_events";
		hammer_v2_odo = "hammer_v2_odo";
		hammer_v2_pod = "hammer_v2_pod";
		hammer_v2_events = "hammer_v2_events";
		hammer_v3_odo = "hammer_v3_odo";
		hammer_v3_pod = "hammer_v3_pod";
		hammer_v3_events = "hammer_v3_events";
		monster_odo = "monster_odo";
		monster_pod = "monster_pod";
		monster_events = "monster_events";
		gorilla4s_odo = "gorilla4s_odo";
		gorilla4s_pod = "gorilla4s_pod";
		gorilla4s_events = "gorilla4s_events";
		_4r6_odo = "_4r6_odo";
		_4r6_pod = "_4r6_pod";
		_4r6_events = "_4r6_events";
		cozzie_sr2_odo = "cozzie_sr2_odo";
		cozzie_sr2_pod = "cozzie_sr2_pod";
		cozzie_sr2_events = "cozzie_sr2_events";
		_502_odo = "_502_odo";
		_502_pod = "_502_pod";
		_502_events = "_502_events";
		cinqb_odo = "cinqb_odo";
		cinqb_pod = "cinqb_pod";
		cinqb_events = "cinqb_events";
		rotaryb7_odo = "rotaryb7_odo";
		rotaryb7_pod = "rotaryb7_pod";
		rotaryb7_events = "rotaryb7_events";
		cavallo882_odo = "cavallo882_odo";
		cavallo882_pod = "cavallo882_pod";
		cavallo882_events = "cavallo882_events";
		yoda_odo = "yoda_odo";
		yoda_pod = "yoda_pod";
		yoda_events = "yoda_events";
		cozziesr71_odo = "cozziesr71_odo";
		cozziesr71_pod = "cozziesr71_pod";
		cozziesr71_events = "cozziesr71_events";
		speedvan_low_b_odo = "speedvan_low_b_odo";
		speedvan_low_b_pod = "speedvan_low_b_pod";
		speedvan_low_b_events = "speedvan_low_b_events";
		eibenhammer_odo = "eibenhammer_odo";
		eibenhammer_pod = "eibenhammer_pod";
		eibenhammer_events = "eibenhammer_events";
		rotarys7_odo = "rotarys7_odo";
		rotarys7_pod = "rotarys7_pod";
		rotarys7_events = "rotarys7_events";
		superbaus_odo = "superbaus_odo";
		superbaus_pod = "superbaus_pod";
		superbaus_events = "superbaus_events";
		umibozu_odo = "umibozu_odo";
		umibozu_pod = "umibozu_pod";
		umibozu_events = "umibozu_events";
		_504_odo = "_504_odo";
		_504_pod = "_504_pod";
		_504_events = "_504_events";
		t22_odo = "t22_odo";
		t22_pod = "t22_pod";
		t22_events = "t22_events";
		gorillae1_odo = "gorillae1_odo";
		gorillae1_pod = "gorillae1_pod";
		gorillae1_events = "gorillae1_events";
		gorillae2_odo = "gorillae2_odo";
		gorillae2_pod = "gorillae2_pod";
		gorillae2_events = "gorillae2_events";
		cosworth90_odo = "cosworth90_odo";
		cosworth90_pod = "cosworth90_pod";
		cosworth90_events = "cosworth90_events";
		gorillona_odo = "gorillona_odo";
		gorillona_pod = "gorillona_pod";
		gorillona_events = "gorillona_events";
		fujin_odo = "fujin_odo";
		fujin_pod = "fujin_pod";
		fujin_events = "fujin_events";
		evo6_odo = "evo6_odo";
		evo6_pod = "evo6_pod";
		evo6_events = "evo6_events";
		liftback_odo = "liftback_odo";
		liftback_pod = "liftback_pod";
		liftback_events = "liftback_events";
		// The fields run speedvan_low, speedvan_high, cubevan, monkey, small_logger, big_logger,
		// dakar_truck, selronex_van, but allStats lists these groups as speedvan_low, cubevan,
		// speedvan_high, dakar_truck, monkey, small_logger, big_logger, selronex_van. For example,
		// cubevan_odo sits at index 135 in the table, though counting declarations would place it
		// at 138. Likewise dakar_truck_odo is at 141 rather than 150, and monkey_odo is at 144
		// rather than 141.
		speedvan_low_odo = "speedvan_low_odo";
		speedvan_low_pod = "speedvan_low_pod";
		speedvan_low_events = "speedvan_low_events";
		speedvan_high_odo = "speedvan_high_odo";
		speedvan_high_pod = "speedvan_high_pod";
		speedvan_high_events = "speedvan_high_events";
		cubevan_odo = "cubevan_odo";
		cubevan_pod = "cubevan_pod";
		cubevan_events = "cubevan_events";
		monkey_odo = "monkey_odo";
		monkey_pod = "monkey_pod";
		monkey_events = "monkey_events";
		small_logger_odo = "small_logger_odo";
		small_logger_pod = "small_logger_pod";
		small_logger_events = "small_logger_events";
		big_logger_odo = "big_logger_odo";
		big_logger_pod = "big_logger_pod";
		big_logger_events = "big_logger_events";
		dakar_truck_odo = "dakar_truck_odo";
		dakar_truck_pod = "dakar_truck_pod";
		dakar_truck_events = "dakar_truck_events";
		selronex_van_odo = "selronex_van_odo";
		selronex_van_pod = "selronex_van_pod";
		selronex_van_events = "selronex_van_events";
		// General counter ids, assigned after all the per-prefix groups. As with the others, each
		// literal equals its field name including case, so under C#'s default string equality
		// "DonutCount" and "donutcount" are different ids.
		DriftTracksPlayed = "DriftTracksPlayed";
		DriftkhanasPlayed = "DriftkhanasPlayed";
		MtnLevelsPlayed = "MtnLevelsPlayed";
		FellIntoWaterCount = "FellIntoWaterCount";
		// Its entry in allStats is the only one built with StatType.Float. The id text itself
		// gives no sign of the kind, so a caller must take the kind from the table.
		TimeAirborneInFreeRoam = "TimeAirborneInFreeRoam";
		PaintJobCount = "PaintJobCount";
		BlocksSmashedCount = "BlocksSmashedCount";
		SpinZoneCount = "SpinZoneCount";
		DonutCount = "DonutCount";
		PerfectDriftLineCount = "PerfectDriftLineCount";
		// The explicit length must match the number of entries in the initializer exactly, or the
		// code does not compile. A stat added to the list needs this number raised as well. Worked
		// count: 52 per-car groups of three give 156 entries, and 156 plus 10 general counters
		// gives 166.
		allStats = new StatInstance[166]
		{
			new StatInstance
			{
				// Index 0 of allStats. Each entry's object initializer reads the static field
				// assigned above, so this id is the same string reference that piccolo_odo held at
				// that moment. The groups then follow in threes, so for a group at table position
				// g (counting from 0), _odo sits at 3g, _pod at 3g+1 and _events at 3g+2. For
				// example, montaine has g = 1, which gives indices 3, 4 and 5.
				id = piccolo_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = piccolo_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = piccolo_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = montaine_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = montaine_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = montaine_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = esky_v1_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = esky_v1_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = esky_v1_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _220_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _220_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _220_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _119i_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _119i_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _119i_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = esky_v2_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = esky_v2_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = esky_v2_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = wedge_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = wedge_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = wedge_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = nonno_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = nonno_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = nonno_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cavallo_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cavallo_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cavallo_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _119e_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _119e_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _119e_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotary3_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotary3_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotary3_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cinq_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cinq_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cinq_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozzie_sr5_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozzie_sr5_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozzie_sr5_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = whip_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = whip_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = whip_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = uberwhip_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = uberwhip_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = uberwhip_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = turbobrick_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = turbobrick_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = turbobrick_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = original_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = original_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = original_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v1_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v1_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v1_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v2_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v2_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v2_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v3_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v3_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = hammer_v3_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = monster_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = monster_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = monster_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorilla4s_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorilla4s_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorilla4s_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _4r6_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _4r6_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _4r6_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozzie_sr2_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozzie_sr2_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozzie_sr2_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _502_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _502_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _502_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cinqb_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cinqb_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cinqb_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotaryb7_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotaryb7_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotaryb7_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cavallo882_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cavallo882_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cavallo882_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = yoda_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = yoda_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = yoda_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozziesr71_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozziesr71_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cozziesr71_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_low_b_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_low_b_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_low_b_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = eibenhammer_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = eibenhammer_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = eibenhammer_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotarys7_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotarys7_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = rotarys7_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = superbaus_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = superbaus_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = superbaus_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = umibozu_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = umibozu_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = umibozu_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _504_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _504_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = _504_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = t22_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = t22_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = t22_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillae1_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillae1_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillae1_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillae2_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillae2_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillae2_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cosworth90_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cosworth90_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cosworth90_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillona_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillona_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = gorillona_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = fujin_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = fujin_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = fujin_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = evo6_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = evo6_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = evo6_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = liftback_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = liftback_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = liftback_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_low_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_low_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_low_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cubevan_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cubevan_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = cubevan_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_high_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_high_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = speedvan_high_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = dakar_truck_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = dakar_truck_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = dakar_truck_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = monkey_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = monkey_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = monkey_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = small_logger_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = small_logger_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = small_logger_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = big_logger_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = big_logger_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = big_logger_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = selronex_van_odo,
				type = StatType.Int
			},
			new StatInstance
			{
				id = selronex_van_pod,
				type = StatType.Int
			},
			new StatInstance
			{
				id = selronex_van_events,
				type = StatType.Int
			},
			new StatInstance
			{
				id = DriftTracksPlayed,
				type = StatType.Int
			},
			new StatInstance
			{
				id = DriftkhanasPlayed,
				type = StatType.Int
			},
			new StatInstance
			{
				id = MtnLevelsPlayed,
				type = StatType.Int
			},
			new StatInstance
			{
				id = FellIntoWaterCount,
				type = StatType.Int
			},
			new StatInstance
			{
				id = TimeAirborneInFreeRoam,
				type = StatType.Float
			},
			new StatInstance
			{
				id = PaintJobCount,
				type = StatType.Int
			},
			new StatInstance
			{
				id = BlocksSmashedCount,
				type = StatType.Int
			},
			new StatInstance
			{
				id = SpinZoneCount,
				type = StatType.Int
			},
			new StatInstance
			{
				id = DonutCount,
				type = StatType.Int
			},
			new StatInstance
			{
				id = PerfectDriftLineCount,
				type = StatType.Int
			}
		};
	}
}
