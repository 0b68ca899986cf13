/*
 * Maps each named UI string to a lookup in LocalizationManager. Each property is a static,
 * read-only getter that passes one fixed key string to LocalizationManager.GetTranslation and
 * returns whatever that call gives back. The class holds no fields and no cache, so every read
 * repeats the lookup against the manager's state at that moment. The keys in the source follow
 * ordinal (character-code) order of the key text. All uppercase-initial keys therefore come before
 * all lowercase-initial ones, and numbered keys sort as text rather than as numbers.
 */
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Being static, the class cannot be instantiated, and callers reach every string as
	/// ScriptLocalization.Name. It shares no state between properties; the string literal inside
	/// each getter, not the property's own name, is the only thing that reaches GetTranslation.
	/// Renaming a property is therefore invisible to the lookup, but editing the literal changes
	/// which term is fetched.
	/// </summary>
	public static class ScriptLocalization
	{
		/// <summary>
		/// Every getter has this same one-statement shape and nothing else: call GetTranslation
		/// with a constant key and return its result unchanged. Nothing is trimmed, cased or
		/// defaulted here, so whatever GetTranslation returns for a key is exactly what callers
		/// receive.
		/// </summary>
		public static string ACTUAL_SPEEDOMETER								{ get { return LocalizationManager.GetTranslation ("ACTUAL_SPEEDOMETER"); } }
		/// <summary>
		/// This shows the naming rule the whole class follows: the identifier is the key with each
		/// character that is illegal in a C# name replaced by an underscore. Here each space is
		/// replaced, so "ARE YOU SURE YOU WANT TO QUIT" becomes ARE_YOU_SURE_YOU_WANT_TO_QUIT,
		/// while case is kept exactly as in the key.
		/// </summary>
		public static string ARE_YOU_SURE_YOU_WANT_TO_QUIT					{ get { return LocalizationManager.GetTranslation ("ARE YOU SURE YOU WANT TO QUIT"); } }
		public static string AUDIO											{ get { return LocalizationManager.GetTranslation ("AUDIO"); } }
		/// <summary>
		/// "AUDIO SETTINGS" comes after "AUDIO" because a key that is a prefix of another sorts
		/// before it. The single space becomes the single underscore in AUDIO_SETTINGS.
		/// </summary>
		public static string AUDIO_SETTINGS									{ get { return LocalizationManager.GetTranslation ("AUDIO SETTINGS"); } }
		public static string AUTOMATIC										{ get { return LocalizationManager.GetTranslation ("AUTOMATIC"); } }
		/// <summary>
		/// Multi-word keys keep their spaces inside the literal; only the property name carries
		/// underscores. A caller cannot rebuild the key by reading the identifier alone, because an
		/// underscore in a name might stand for a space, a hyphen, punctuation or a real
		/// underscore.
		/// </summary>
		public static string BLOOD_TYPE										{ get { return LocalizationManager.GetTranslation ("BLOOD TYPE"); } }
		public static string BRAKE_REVERSE									{ get { return LocalizationManager.GetTranslation ("BRAKE REVERSE"); } }
		public static string BRAKE_SENSITIVITY								{ get { return LocalizationManager.GetTranslation ("BRAKE SENSITIVITY"); } }
		public static string CAR											{ get { return LocalizationManager.GetTranslation ("CAR"); } }
		/// <summary>
		/// "CAR CLASS" precedes "CAREER" because in ordinal order a space (32) ranks below the
		/// letter E (69). Entries do not fall into groups by topic; their position comes from
		/// character codes alone.
		/// </summary>
		public static string CAR_CLASS										{ get { return LocalizationManager.GetTranslation ("CAR CLASS"); } }
		public static string CAREER											{ get { return LocalizationManager.GetTranslation ("CAREER"); } }
		public static string CHANGELOG										{ get { return LocalizationManager.GetTranslation ("CHANGELOG"); } }
		public static string CLASS											{ get { return LocalizationManager.GetTranslation ("CLASS"); } }
		public static string CLUTCH											{ get { return LocalizationManager.GetTranslation ("CLUTCH"); } }
		public static string CONTROLS										{ get { return LocalizationManager.GetTranslation ("CONTROLS"); } }
		public static string COUNTRY										{ get { return LocalizationManager.GetTranslation ("COUNTRY"); } }
		public static string CUSTOM_EVENT									{ get { return LocalizationManager.GetTranslation ("CUSTOM EVENT"); } }
		/// <summary>
		/// Continue follows CUSTOM_EVENT, not CONTROLS, because ordinal order compares 'U' (85)
		/// with 'o' (111) at the second character, and every uppercase letter ranks below every
		/// lowercase one. A new entry placed by reading order alone would break the sequence; the
		/// compiler does not care, but the listing stays searchable only if the rule is kept.
		/// </summary>
		public static string Continue										{ get { return LocalizationManager.GetTranslation ("Continue"); } }
		/// <summary>
		/// The Country_ entries keep the underscore that is already in their keys, so for
		/// single-word names such as this one the property name and the key are the same text. They
		/// sort after Continue because 'n' (110) is below 'u' (117) at the fourth character.
		/// </summary>
		public static string Country_Afghanistan							{ get { return LocalizationManager.GetTranslation ("Country_Afghanistan"); } }
		public static string Country_Albania								{ get { return LocalizationManager.GetTranslation ("Country_Albania"); } }
		public static string Country_Algeria								{ get { return LocalizationManager.GetTranslation ("Country_Algeria"); } }
		public static string Country_Andorra								{ get { return LocalizationManager.GetTranslation ("Country_Andorra"); } }
		public static string Country_Angola									{ get { return LocalizationManager.GetTranslation ("Country_Angola"); } }
		public static string Country_Anguilla								{ get { return LocalizationManager.GetTranslation ("Country_Anguilla"); } }
		public static string Country_Antarctica								{ get { return LocalizationManager.GetTranslation ("Country_Antarctica"); } }
		public static string Country_Argentina								{ get { return LocalizationManager.GetTranslation ("Country_Argentina"); } }
		public static string Country_Armenia								{ get { return LocalizationManager.GetTranslation ("Country_Armenia"); } }
		public static string Country_Australia								{ get { return LocalizationManager.GetTranslation ("Country_Australia"); } }
		public static string Country_Austria								{ get { return LocalizationManager.GetTranslation ("Country_Austria"); } }
		public static string Country_Azerbaijan								{ get { return LocalizationManager.GetTranslation ("Country_Azerbaijan"); } }
		public static string Country_Bahrain								{ get { return LocalizationManager.GetTranslation ("Country_Bahrain"); } }
		public static string Country_Bangladesh								{ get { return LocalizationManager.GetTranslation ("Country_Bangladesh"); } }
		public static string Country_Belarus								{ get { return LocalizationManager.GetTranslation ("Country_Belarus"); } }
		public static string Country_Belgium								{ get { return LocalizationManager.GetTranslation ("Country_Belgium"); } }
		public static string Country_Belize									{ get { return LocalizationManager.GetTranslation ("Country_Belize"); } }
		public static string Country_Bermuda								{ get { return LocalizationManager.GetTranslation ("Country_Bermuda"); } }
		public static string Country_Bolivia								{ get { return LocalizationManager.GetTranslation ("Country_Bolivia"); } }
		/// <summary>
		/// Keys in this block hold only the text after the Country_ prefix, exactly as written, so
		/// any caller that builds a key by joining "Country_" with a stored name must match this
		/// spelling and case for the lookup to be the same as the property's.
		/// </summary>
		public static string Country_Bosnia									{ get { return LocalizationManager.GetTranslation ("Country_Bosnia"); } }
		public static string Country_Botswana								{ get { return LocalizationManager.GetTranslation ("Country_Botswana"); } }
		public static string Country_Brazil									{ get { return LocalizationManager.GetTranslation ("Country_Brazil"); } }
		public static string Country_Brunei									{ get { return LocalizationManager.GetTranslation ("Country_Brunei"); } }
		public static string Country_Bulgaria								{ get { return LocalizationManager.GetTranslation ("Country_Bulgaria"); } }
		public static string Country_Burundi								{ get { return LocalizationManager.GetTranslation ("Country_Burundi"); } }
		public static string Country_Cambodia								{ get { return LocalizationManager.GetTranslation ("Country_Cambodia"); } }
		public static string Country_Cameroon								{ get { return LocalizationManager.GetTranslation ("Country_Cameroon"); } }
		public static string Country_Canada									{ get { return LocalizationManager.GetTranslation ("Country_Canada"); } }
		/// <summary>
		/// Two underscores in Country_Cape_Verde come from different sources: the first is part of
		/// the key "Country_Cape Verde" and the second replaces its space. The literal passed to
		/// GetTranslation still contains that space.
		/// </summary>
		public static string Country_Cape_Verde								{ get { return LocalizationManager.GetTranslation ("Country_Cape Verde"); } }
		/// <summary>
		/// Each of the two spaces in "Central African Republic" becomes its own underscore, giving
		/// Country_Central_African_Republic. Runs of spaces or punctuation are never collapsed, so
		/// the underscore count matches the count of replaced characters.
		/// </summary>
		public static string Country_Central_African_Republic				{ get { return LocalizationManager.GetTranslation ("Country_Central African Republic"); } }
		public static string Country_Chad									{ get { return LocalizationManager.GetTranslation ("Country_Chad"); } }
		public static string Country_Chile									{ get { return LocalizationManager.GetTranslation ("Country_Chile"); } }
		public static string Country_China									{ get { return LocalizationManager.GetTranslation ("Country_China"); } }
		public static string Country_Colombia								{ get { return LocalizationManager.GetTranslation ("Country_Colombia"); } }
		public static string Country_Congo									{ get { return LocalizationManager.GetTranslation ("Country_Congo"); } }
		public static string Country_Costa_Rica								{ get { return LocalizationManager.GetTranslation ("Country_Costa Rica"); } }
		public static string Country_Croatia								{ get { return LocalizationManager.GetTranslation ("Country_Croatia"); } }
		public static string Country_Cuba									{ get { return LocalizationManager.GetTranslation ("Country_Cuba"); } }
		/// <summary>
		/// The literal is plain ASCII, with no accented letters, and the identifier is the same
		/// text. Any caller that builds a key string for this entry must use exactly this spelling.
		/// </summary>
		public static string Country_Curacao								{ get { return LocalizationManager.GetTranslation ("Country_Curacao"); } }
		public static string Country_Cyprus									{ get { return LocalizationManager.GetTranslation ("Country_Cyprus"); } }
		/// <summary>
		/// Country_Czech_Republic follows Country_Cyprus because the third letters compare 'y'
		/// (121) with 'z' (122). The space in the key becomes the single underscore after Czech.
		/// </summary>
		public static string Country_Czech_Republic							{ get { return LocalizationManager.GetTranslation ("Country_Czech Republic"); } }
		public static string Country_Denmark								{ get { return LocalizationManager.GetTranslation ("Country_Denmark"); } }
		public static string Country_Djibouti								{ get { return LocalizationManager.GetTranslation ("Country_Djibouti"); } }
		public static string Country_Dominican_Republic						{ get { return LocalizationManager.GetTranslation ("Country_Dominican Republic"); } }
		public static string Country_Ecuador								{ get { return LocalizationManager.GetTranslation ("Country_Ecuador"); } }
		public static string Country_Egypt									{ get { return LocalizationManager.GetTranslation ("Country_Egypt"); } }
		public static string Country_El_Salvador							{ get { return LocalizationManager.GetTranslation ("Country_El Salvador"); } }
		/// <summary>
		/// Each Country_ entry, including this one and the later Scotland, Wales and United Kingdom
		/// entries, is its own independent key with its own getter. Nothing in this class links one
		/// entry to another, so translations that should agree must be kept consistent in the
		/// source data, not here.
		/// </summary>
		public static string Country_England								{ get { return LocalizationManager.GetTranslation ("Country_England"); } }
		public static string Country_Estonia								{ get { return LocalizationManager.GetTranslation ("Country_Estonia"); } }
		public static string Country_Ethiopia								{ get { return LocalizationManager.GetTranslation ("Country_Ethiopia"); } }
		public static string Country_Fiji									{ get { return LocalizationManager.GetTranslation ("Country_Fiji"); } }
		public static string Country_Finland								{ get { return LocalizationManager.GetTranslation ("Country_Finland"); } }
		public static string Country_France									{ get { return LocalizationManager.GetTranslation ("Country_France"); } }
		public static string Country_Gabon									{ get { return LocalizationManager.GetTranslation ("Country_Gabon"); } }
		public static string Country_Gambia									{ get { return LocalizationManager.GetTranslation ("Country_Gambia"); } }
		public static string Country_Georgia								{ get { return LocalizationManager.GetTranslation ("Country_Georgia"); } }
		public static string Country_Germany								{ get { return LocalizationManager.GetTranslation ("Country_Germany"); } }
		public static string Country_Ghana									{ get { return LocalizationManager.GetTranslation ("Country_Ghana"); } }
		public static string Country_Greece									{ get { return LocalizationManager.GetTranslation ("Country_Greece"); } }
		public static string Country_Greenland								{ get { return LocalizationManager.GetTranslation ("Country_Greenland"); } }
		public static string Country_Grenada								{ get { return LocalizationManager.GetTranslation ("Country_Grenada"); } }
		public static string Country_Guam									{ get { return LocalizationManager.GetTranslation ("Country_Guam"); } }
		public static string Country_Guatemala								{ get { return LocalizationManager.GetTranslation ("Country_Guatemala"); } }
		public static string Country_Guinea									{ get { return LocalizationManager.GetTranslation ("Country_Guinea"); } }
		public static string Country_Guyana									{ get { return LocalizationManager.GetTranslation ("Country_Guyana"); } }
		public static string Country_Haiti									{ get { return LocalizationManager.GetTranslation ("Country_Haiti"); } }
		public static string Country_Honduras								{ get { return LocalizationManager.GetTranslation ("Country_Honduras"); } }
		/// <summary>
		/// "Country_Hong Kong" follows "Country_Honduras" because at the fourth letter of the name
		/// 'd' (100) ranks below 'g' (103). Its space becomes the underscore in Country_Hong_Kong.
		/// </summary>
		public static string Country_Hong_Kong								{ get { return LocalizationManager.GetTranslation ("Country_Hong Kong"); } }
		public static string Country_Hungary								{ get { return LocalizationManager.GetTranslation ("Country_Hungary"); } }
		public static string Country_Iceland								{ get { return LocalizationManager.GetTranslation ("Country_Iceland"); } }
		public static string Country_India									{ get { return LocalizationManager.GetTranslation ("Country_India"); } }
		public static string Country_Indonesia								{ get { return LocalizationManager.GetTranslation ("Country_Indonesia"); } }
		public static string Country_Iran									{ get { return LocalizationManager.GetTranslation ("Country_Iran"); } }
		public static string Country_Iraq									{ get { return LocalizationManager.GetTranslation ("Country_Iraq"); } }
		public static string Country_Ireland								{ get { return LocalizationManager.GetTranslation ("Country_Ireland"); } }
		public static string Country_Israel									{ get { return LocalizationManager.GetTranslation ("Country_Israel"); } }
		public static string Country_Italy									{ get { return LocalizationManager.GetTranslation ("Country_Italy"); } }
		/// <summary>
		/// The key keeps the space in "Ivory Coast"; only the property name swaps it for an
		/// underscore, as with every multi-word country.
		/// </summary>
		public static string Country_Ivory_Coast							{ get { return LocalizationManager.GetTranslation ("Country_Ivory Coast"); } }
		public static string Country_Jamaica								{ get { return LocalizationManager.GetTranslation ("Country_Jamaica"); } }
		public static string Country_Japan									{ get { return LocalizationManager.GetTranslation ("Country_Japan"); } }
		public static string Country_Jordan									{ get { return LocalizationManager.GetTranslation ("Country_Jordan"); } }
		public static string Country_Kazakhstan								{ get { return LocalizationManager.GetTranslation ("Country_Kazakhstan"); } }
		public static string Country_Kenya									{ get { return LocalizationManager.GetTranslation ("Country_Kenya"); } }
		public static string Country_Kuwait									{ get { return LocalizationManager.GetTranslation ("Country_Kuwait"); } }
		public static string Country_Kyrgyzstan								{ get { return LocalizationManager.GetTranslation ("Country_Kyrgyzstan"); } }
		public static string Country_Laos									{ get { return LocalizationManager.GetTranslation ("Country_Laos"); } }
		public static string Country_Latvia									{ get { return LocalizationManager.GetTranslation ("Country_Latvia"); } }
		public static string Country_Lebanon								{ get { return LocalizationManager.GetTranslation ("Country_Lebanon"); } }
		public static string Country_Lesotho								{ get { return LocalizationManager.GetTranslation ("Country_Lesotho"); } }
		public static string Country_Liberia								{ get { return LocalizationManager.GetTranslation ("Country_Liberia"); } }
		public static string Country_Libya									{ get { return LocalizationManager.GetTranslation ("Country_Libya"); } }
		public static string Country_Liechtenstein							{ get { return LocalizationManager.GetTranslation ("Country_Liechtenstein"); } }
		public static string Country_Lithuania								{ get { return LocalizationManager.GetTranslation ("Country_Lithuania"); } }
		public static string Country_Luxembourg								{ get { return LocalizationManager.GetTranslation ("Country_Luxembourg"); } }
		public static string Country_Macedonia								{ get { return LocalizationManager.GetTranslation ("Country_Macedonia"); } }
		public static string Country_Madagascar								{ get { return LocalizationManager.GetTranslation ("Country_Madagascar"); } }
		public static string Country_Malaysia								{ get { return LocalizationManager.GetTranslation ("Country_Malaysia"); } }
		public static string Country_Mali									{ get { return LocalizationManager.GetTranslation ("Country_Mali"); } }
		public static string Country_Malta									{ get { return LocalizationManager.GetTranslation ("Country_Malta"); } }
		public static string Country_Mauritania								{ get { return LocalizationManager.GetTranslation ("Country_Mauritania"); } }
		public static string Country_Mauritius								{ get { return LocalizationManager.GetTranslation ("Country_Mauritius"); } }
		public static string Country_Mexico									{ get { return LocalizationManager.GetTranslation ("Country_Mexico"); } }
		public static string Country_Micronesia								{ get { return LocalizationManager.GetTranslation ("Country_Micronesia"); } }
		public static string Country_Moldova								{ get { return LocalizationManager.GetTranslation ("Country_Moldova"); } }
		public static string Country_Monaco									{ get { return LocalizationManager.GetTranslation ("Country_Monaco"); } }
		public static string Country_Mongolia								{ get { return LocalizationManager.GetTranslation ("Country_Mongolia"); } }
		public static string Country_Montenegro								{ get { return LocalizationManager.GetTranslation ("Country_Montenegro"); } }
		public static string Country_Morocco								{ get { return LocalizationManager.GetTranslation ("Country_Morocco"); } }
		public static string Country_Mozambique								{ get { return LocalizationManager.GetTranslation ("Country_Mozambique"); } }
		public static string Country_Myanmar								{ get { return LocalizationManager.GetTranslation ("Country_Myanmar"); } }
		public static string Country_Namibia								{ get { return LocalizationManager.GetTranslation ("Country_Namibia"); } }
		public static string Country_Nepal									{ get { return LocalizationManager.GetTranslation ("Country_Nepal"); } }
		public static string Country_Netherlands							{ get { return LocalizationManager.GetTranslation ("Country_Netherlands"); } }
		public static string Country_New_Zealand							{ get { return LocalizationManager.GetTranslation ("Country_New Zealand"); } }
		public static string Country_Nicaragua								{ get { return LocalizationManager.GetTranslation ("Country_Nicaragua"); } }
		/// <summary>
		/// "Country_Niger" precedes "Country_Nigeria" because a key that is a prefix of another
		/// always sorts first. The two are still separate terms with separate getters.
		/// </summary>
		public static string Country_Niger									{ get { return LocalizationManager.GetTranslation ("Country_Niger"); } }
		public static string Country_Nigeria								{ get { return LocalizationManager.GetTranslation ("Country_Nigeria"); } }
		public static string Country_North_Korea							{ get { return LocalizationManager.GetTranslation ("Country_North Korea"); } }
		public static string Country_Norway									{ get { return LocalizationManager.GetTranslation ("Country_Norway"); } }
		public static string Country_Oman									{ get { return LocalizationManager.GetTranslation ("Country_Oman"); } }
		public static string Country_Pakistan								{ get { return LocalizationManager.GetTranslation ("Country_Pakistan"); } }
		public static string Country_Palestine								{ get { return LocalizationManager.GetTranslation ("Country_Palestine"); } }
		public static string Country_Panama									{ get { return LocalizationManager.GetTranslation ("Country_Panama"); } }
		public static string Country_Papua_New_Guinea						{ get { return LocalizationManager.GetTranslation ("Country_Papua New Guinea"); } }
		public static string Country_Paraguay								{ get { return LocalizationManager.GetTranslation ("Country_Paraguay"); } }
		public static string Country_Peru									{ get { return LocalizationManager.GetTranslation ("Country_Peru"); } }
		public static string Country_Philippines							{ get { return LocalizationManager.GetTranslation ("Country_Philippines"); } }
		public static string Country_Poland									{ get { return LocalizationManager.GetTranslation ("Country_Poland"); } }
		public static string Country_Portugal								{ get { return LocalizationManager.GetTranslation ("Country_Portugal"); } }
		/// <summary>
		/// This key carries the Country_ prefix like its neighbours and is looked up the same way;
		/// its position between Portugal and Puerto Rico comes only from comparing "Pr" with "Po"
		/// and "Pu".
		/// </summary>
		public static string Country_Pride									{ get { return LocalizationManager.GetTranslation ("Country_Pride"); } }
		public static string Country_Puerto_Rico							{ get { return LocalizationManager.GetTranslation ("Country_Puerto Rico"); } }
		public static string Country_Qatar									{ get { return LocalizationManager.GetTranslation ("Country_Qatar"); } }
		public static string Country_Romania								{ get { return LocalizationManager.GetTranslation ("Country_Romania"); } }
		/// <summary>
		/// "Country_Russian Federation" follows "Country_Romania" on 'u' against 'o'. Its only
		/// space turns into the underscore between the two words of the identifier.
		/// </summary>
		public static string Country_Russian_Federation						{ get { return LocalizationManager.GetTranslation ("Country_Russian Federation"); } }
		public static string Country_Rwanda									{ get { return LocalizationManager.GetTranslation ("Country_Rwanda"); } }
		public static string Country_Samoa									{ get { return LocalizationManager.GetTranslation ("Country_Samoa"); } }
		public static string Country_Saudi_Arabia							{ get { return LocalizationManager.GetTranslation ("Country_Saudi Arabia"); } }
		public static string Country_Scotland								{ get { return LocalizationManager.GetTranslation ("Country_Scotland"); } }
		public static string Country_Senegal								{ get { return LocalizationManager.GetTranslation ("Country_Senegal"); } }
		public static string Country_Serbia									{ get { return LocalizationManager.GetTranslation ("Country_Serbia"); } }
		public static string Country_Sierra_Leone							{ get { return LocalizationManager.GetTranslation ("Country_Sierra Leone"); } }
		public static string Country_Singapore								{ get { return LocalizationManager.GetTranslation ("Country_Singapore"); } }
		public static string Country_Slovakia								{ get { return LocalizationManager.GetTranslation ("Country_Slovakia"); } }
		public static string Country_Slovenia								{ get { return LocalizationManager.GetTranslation ("Country_Slovenia"); } }
		public static string Country_Somalia								{ get { return LocalizationManager.GetTranslation ("Country_Somalia"); } }
		public static string Country_South_Africa							{ get { return LocalizationManager.GetTranslation ("Country_South Africa"); } }
		public static string Country_South_Korea							{ get { return LocalizationManager.GetTranslation ("Country_South Korea"); } }
		public static string Country_Spain									{ get { return LocalizationManager.GetTranslation ("Country_Spain"); } }
		public static string Country_Sri_Lanka								{ get { return LocalizationManager.GetTranslation ("Country_Sri Lanka"); } }
		public static string Country_Sudan									{ get { return LocalizationManager.GetTranslation ("Country_Sudan"); } }
		public static string Country_Swaziland								{ get { return LocalizationManager.GetTranslation ("Country_Swaziland"); } }
		public static string Country_Sweden									{ get { return LocalizationManager.GetTranslation ("Country_Sweden"); } }
		public static string Country_Switzerland							{ get { return LocalizationManager.GetTranslation ("Country_Switzerland"); } }
		public static string Country_Syria									{ get { return LocalizationManager.GetTranslation ("Country_Syria"); } }
		public static string Country_Taiwan									{ get { return LocalizationManager.GetTranslation ("Country_Taiwan"); } }
		public static string Country_Tajikistan								{ get { return LocalizationManager.GetTranslation ("Country_Tajikistan"); } }
		public static string Country_Tanzania								{ get { return LocalizationManager.GetTranslation ("Country_Tanzania"); } }
		public static string Country_Thailand								{ get { return LocalizationManager.GetTranslation ("Country_Thailand"); } }
		public static string Country_Tonga									{ get { return LocalizationManager.GetTranslation ("Country_Tonga"); } }
		/// <summary>
		/// Case inside keys is kept in the identifier, so the lowercase "and" in "Trinidad and
		/// Tobago" stays lowercase in Country_Trinidad_and_Tobago. Changing its case in either
		/// place affects only that place: the name if the identifier is edited, the lookup if the
		/// literal is.
		/// </summary>
		public static string Country_Trinidad_and_Tobago					{ get { return LocalizationManager.GetTranslation ("Country_Trinidad and Tobago"); } }
		public static string Country_Tunisia								{ get { return LocalizationManager.GetTranslation ("Country_Tunisia"); } }
		public static string Country_Turkey									{ get { return LocalizationManager.GetTranslation ("Country_Turkey"); } }
		public static string Country_Turkmenistan							{ get { return LocalizationManager.GetTranslation ("Country_Turkmenistan"); } }
		public static string Country_Uganda									{ get { return LocalizationManager.GetTranslation ("Country_Uganda"); } }
		public static string Country_Ukraine								{ get { return LocalizationManager.GetTranslation ("Country_Ukraine"); } }
		/// <summary>
		/// The three United entries (Arab Emirates, Kingdom, States) sort by the word after "United
		/// ", giving A, K, S. Each space in the key maps to one underscore.
		/// </summary>
		public static string Country_United_Arab_Emirates					{ get { return LocalizationManager.GetTranslation ("Country_United Arab Emirates"); } }
		public static string Country_United_Kingdom							{ get { return LocalizationManager.GetTranslation ("Country_United Kingdom"); } }
		public static string Country_United_States							{ get { return LocalizationManager.GetTranslation ("Country_United States"); } }
		public static string Country_Uruguay								{ get { return LocalizationManager.GetTranslation ("Country_Uruguay"); } }
		public static string Country_Uzbekistan								{ get { return LocalizationManager.GetTranslation ("Country_Uzbekistan"); } }
		public static string Country_Venezuela								{ get { return LocalizationManager.GetTranslation ("Country_Venezuela"); } }
		public static string Country_Vietnam								{ get { return LocalizationManager.GetTranslation ("Country_Vietnam"); } }
		public static string Country_Wales									{ get { return LocalizationManager.GetTranslation ("Country_Wales"); } }
		public static string Country_Yemen									{ get { return LocalizationManager.GetTranslation ("Country_Yemen"); } }
		public static string Country_Zambia									{ get { return LocalizationManager.GetTranslation ("Country_Zambia"); } }
		/// <summary>
		/// This is the last Country_ entry; DAILY_EVENT_not_working comes next because 'D' (68)
		/// ranks above 'C' (67). Lowercase "country_sardinia" appears far below, in the lowercase
		/// part of the list.
		/// </summary>
		public static string Country_Zimbabwe								{ get { return LocalizationManager.GetTranslation ("Country_Zimbabwe"); } }
		/// <summary>
		/// The key mixes upper and lower case, "DAILY EVENT not working", and the identifier keeps
		/// that mix, showing that no case normalisation is applied when names are formed.
		/// </summary>
		public static string DAILY_EVENT_not_working						{ get { return LocalizationManager.GetTranslation ("DAILY EVENT not working"); } }
		public static string DIFFICULTY										{ get { return LocalizationManager.GetTranslation ("DIFFICULTY"); } }
		public static string DISCARD										{ get { return LocalizationManager.GetTranslation ("DISCARD"); } }
		public static string ENGINE_VOLUME									{ get { return LocalizationManager.GetTranslation ("ENGINE VOLUME"); } }
		public static string ENTRANTS										{ get { return LocalizationManager.GetTranslation ("ENTRANTS"); } }
		public static string EVENT_RESULTS									{ get { return LocalizationManager.GetTranslation ("EVENT RESULTS"); } }
		public static string EXIT											{ get { return LocalizationManager.GetTranslation ("EXIT"); } }
		/// <summary>
		/// "Exit to desktop" follows "EXIT" because at the second character 'X' (88) is below 'x'
		/// (120). The two keys differ in case, so they are separate terms with separate getters.
		/// </summary>
		public static string Exit_to_desktop								{ get { return LocalizationManager.GetTranslation ("Exit to desktop"); } }
		public static string FILTER											{ get { return LocalizationManager.GetTranslation ("FILTER"); } }
		/// <summary>
		/// Short keys such as "FOV" give an identifier identical to the key, since they contain
		/// nothing that needs replacing.
		/// </summary>
		public static string FOV											{ get { return LocalizationManager.GetTranslation ("FOV"); } }
		public static string FRIENDS										{ get { return LocalizationManager.GetTranslation ("FRIENDS"); } }
		public static string FULLSCREEN										{ get { return LocalizationManager.GetTranslation ("FULLSCREEN"); } }
		public static string GAMEPLAY										{ get { return LocalizationManager.GetTranslation ("GAMEPLAY"); } }
		public static string GAMMA											{ get { return LocalizationManager.GetTranslation ("GAMMA"); } }
		public static string GRAPHICS										{ get { return LocalizationManager.GetTranslation ("GRAPHICS"); } }
		public static string GRAPHICS_SETTINGS								{ get { return LocalizationManager.GetTranslation ("GRAPHICS SETTINGS"); } }
		public static string HANDBRAKE										{ get { return LocalizationManager.GetTranslation ("HANDBRAKE"); } }
		public static string HIGH											{ get { return LocalizationManager.GetTranslation ("HIGH"); } }
		/// <summary>
		/// "HIGHEST" follows "HIGH" because a prefix sorts first; LOW and LOWEST further down
		/// follow the same pattern. These are separate keys, and each returns its own translation.
		/// </summary>
		public static string HIGHEST										{ get { return LocalizationManager.GetTranslation ("HIGHEST"); } }
		public static string HORN											{ get { return LocalizationManager.GetTranslation ("HORN"); } }
		public static string HUD											{ get { return LocalizationManager.GetTranslation ("HUD"); } }
		public static string LIVERY											{ get { return LocalizationManager.GetTranslation ("LIVERY"); } }
		public static string LOCATION										{ get { return LocalizationManager.GetTranslation ("LOCATION"); } }
		public static string LOW											{ get { return LocalizationManager.GetTranslation ("LOW"); } }
		public static string LOWEST											{ get { return LocalizationManager.GetTranslation ("LOWEST"); } }
		/// <summary>
		/// Language comes after LOWEST because at the second character 'O' (79) ranks below 'a'
		/// (97). The next entry, "Language Settings", follows because it extends this key.
		/// </summary>
		public static string Language										{ get { return LocalizationManager.GetTranslation ("Language"); } }
		public static string Language_Settings								{ get { return LocalizationManager.GetTranslation ("Language Settings"); } }
		public static string MASTER_VOLUME									{ get { return LocalizationManager.GetTranslation ("MASTER VOLUME"); } }
		public static string MEDIUM											{ get { return LocalizationManager.GetTranslation ("MEDIUM"); } }
		public static string MENU_MUSIC										{ get { return LocalizationManager.GetTranslation ("MENU MUSIC"); } }
		public static string MUSIC_VOLUME									{ get { return LocalizationManager.GetTranslation ("MUSIC VOLUME"); } }
		public static string NEXT_SONG										{ get { return LocalizationManager.GetTranslation ("NEXT SONG"); } }
		/// <summary>
		/// NO, OFF and ON sort as text: "NO" before "OFF" on 'N' against 'O', and "OFF" before "ON"
		/// on 'F' against 'N'.
		/// </summary>
		public static string NO												{ get { return LocalizationManager.GetTranslation ("NO"); } }
		public static string OFF											{ get { return LocalizationManager.GetTranslation ("OFF"); } }
		public static string ON												{ get { return LocalizationManager.GetTranslation ("ON"); } }
		/// <summary>
		/// "Pause" follows "ON" on 'O' against 'P', and "Photo Mode" follows "Pause" on 'a' against
		/// 'h' at the second character. Its space becomes the underscore in Photo_Mode.
		/// </summary>
		public static string Pause											{ get { return LocalizationManager.GetTranslation ("Pause"); } }
		public static string Photo_Mode										{ get { return LocalizationManager.GetTranslation ("Photo Mode"); } }
		public static string Practice_Stage									{ get { return LocalizationManager.GetTranslation ("Practice Stage"); } }
		public static string QUALITY										{ get { return LocalizationManager.GetTranslation ("QUALITY"); } }
		public static string RACE											{ get { return LocalizationManager.GetTranslation ("RACE"); } }
		public static string RALLY_IN_PROGRESS								{ get { return LocalizationManager.GetTranslation ("RALLY IN PROGRESS"); } }
		public static string REPLAY_VOLUME									{ get { return LocalizationManager.GetTranslation ("REPLAY VOLUME"); } }
		public static string RESOLUTION										{ get { return LocalizationManager.GetTranslation ("RESOLUTION"); } }
		public static string RESTART_STAGE									{ get { return LocalizationManager.GetTranslation ("RESTART STAGE"); } }
		public static string RESTORE_DEFAULTS								{ get { return LocalizationManager.GetTranslation ("RESTORE DEFAULTS"); } }
		public static string ROAM											{ get { return LocalizationManager.GetTranslation ("ROAM"); } }
		/// <summary>
		/// Rally_Events comes after ROAM because 'O' (79) is below 'a' (97) at the second position.
		/// Mixed-case keys are therefore spread through the uppercase block, not grouped together.
		/// </summary>
		public static string Rally_Events									{ get { return LocalizationManager.GetTranslation ("Rally Events"); } }
		public static string Rally_School									{ get { return LocalizationManager.GetTranslation ("Rally School"); } }
		public static string Recover_Car									{ get { return LocalizationManager.GetTranslation ("Recover Car"); } }
		public static string Restart										{ get { return LocalizationManager.GetTranslation ("Restart"); } }
		public static string Resume											{ get { return LocalizationManager.GetTranslation ("Resume"); } }
		public static string Retire											{ get { return LocalizationManager.GetTranslation ("Retire"); } }
		/// <summary>
		/// This key is a single camel-case word, "RetireFromSeason", so the identifier equals it
		/// exactly. It follows "Retire" because "Retire" is its prefix.
		/// </summary>
		public static string RetireFromSeason								{ get { return LocalizationManager.GetTranslation ("RetireFromSeason"); } }
		public static string SFX_VOLUME										{ get { return LocalizationManager.GetTranslation ("SFX VOLUME"); } }
		public static string SHIFT_DOWN										{ get { return LocalizationManager.GetTranslation ("SHIFT DOWN"); } }
		public static string SHIFT_UP										{ get { return LocalizationManager.GetTranslation ("SHIFT UP"); } }
		public static string SPEEDOMETER									{ get { return LocalizationManager.GetTranslation ("SPEEDOMETER"); } }
		public static string SPLIT_TIMES									{ get { return LocalizationManager.GetTranslation ("SPLIT TIMES"); } }
		public static string STABILITY_ASSIST								{ get { return LocalizationManager.GetTranslation ("STABILITY ASSIST"); } }
		public static string STAGE											{ get { return LocalizationManager.GetTranslation ("STAGE"); } }
		/// <summary>
		/// The STAGE_ entries cover 1 through 10 with one getter each, but they sort as text, so
		/// "STAGE 10" comes right after "STAGE 1" and before "STAGE 2": the characters '1','0' beat
		/// '2' at the seventh position. The class has no getter that takes a stage number, so code
		/// holding a numeric stage must pick the property or build the key string itself.
		/// </summary>
		public static string STAGE_1										{ get { return LocalizationManager.GetTranslation ("STAGE 1"); } }
		/// <summary>
		/// Among the numbered stage keys this is the only two-digit one; its place after "STAGE 1"
		/// and before "STAGE 2" is the string-sort effect, not a numbering error in the source
		/// list.
		/// </summary>
		public static string STAGE_10										{ get { return LocalizationManager.GetTranslation ("STAGE 10"); } }
		public static string STAGE_2										{ get { return LocalizationManager.GetTranslation ("STAGE 2"); } }
		public static string STAGE_3										{ get { return LocalizationManager.GetTranslation ("STAGE 3"); } }
		public static string STAGE_4										{ get { return LocalizationManager.GetTranslation ("STAGE 4"); } }
		public static string STAGE_5										{ get { return LocalizationManager.GetTranslation ("STAGE 5"); } }
		public static string STAGE_6										{ get { return LocalizationManager.GetTranslation ("STAGE 6"); } }
		public static string STAGE_7										{ get { return LocalizationManager.GetTranslation ("STAGE 7"); } }
		public static string STAGE_8										{ get { return LocalizationManager.GetTranslation ("STAGE 8"); } }
		public static string STAGE_9										{ get { return LocalizationManager.GetTranslation ("STAGE 9"); } }
		/// <summary>
		/// "STAGE COMPLETE" and "STAGE RESULTS" follow all the digit keys because letters (67 and
		/// up) rank above digits (48 to 57). "STAGES" follows because 'S' outranks the space.
		/// </summary>
		public static string STAGE_COMPLETE									{ get { return LocalizationManager.GetTranslation ("STAGE COMPLETE"); } }
		public static string STAGE_RESULTS									{ get { return LocalizationManager.GetTranslation ("STAGE RESULTS"); } }
		public static string STAGES											{ get { return LocalizationManager.GetTranslation ("STAGES"); } }
		public static string STEER_ASSIST									{ get { return LocalizationManager.GetTranslation ("STEER ASSIST"); } }
		public static string STEER_LEFT										{ get { return LocalizationManager.GetTranslation ("STEER LEFT"); } }
		public static string STEER_RIGHT									{ get { return LocalizationManager.GetTranslation ("STEER RIGHT"); } }
		public static string STEERING_SENSITIVITY							{ get { return LocalizationManager.GetTranslation ("STEERING SENSITIVITY"); } }
		/// <summary>
		/// Settings sits after STEERING_SENSITIVITY because "ST" against "Se" compares 'T' (84)
		/// with 'e' (101). THROTTLE_SENSITIVITY follows because 'e' is below 'H' only in the other
		/// direction: 'S' ranks below 'T' at the first character.
		/// </summary>
		public static string Settings										{ get { return LocalizationManager.GetTranslation ("Settings"); } }
		public static string THROTTLE_SENSITIVITY							{ get { return LocalizationManager.GetTranslation ("THROTTLE SENSITIVITY"); } }
		public static string TIME_CHASER									{ get { return LocalizationManager.GetTranslation ("TIME CHASER"); } }
		public static string TIMERS											{ get { return LocalizationManager.GetTranslation ("TIMERS"); } }
		public static string TOP											{ get { return LocalizationManager.GetTranslation ("TOP"); } }
		public static string UNITS											{ get { return LocalizationManager.GetTranslation ("UNITS"); } }
		public static string VIBRATION										{ get { return LocalizationManager.GetTranslation ("VIBRATION"); } }
		public static string VIEW_LEADERBOARD								{ get { return LocalizationManager.GetTranslation ("VIEW LEADERBOARD"); } }
		public static string VSYNC											{ get { return LocalizationManager.GetTranslation ("VSYNC"); } }
		/// <summary>
		/// "Vibration Strength" follows "VSYNC" on 'S' against 'i' at the second character. It is a
		/// different key from the uppercase "VIBRATION" above it, and each returns its own
		/// translation.
		/// </summary>
		public static string Vibration_Strength								{ get { return LocalizationManager.GetTranslation ("Vibration Strength"); } }
		public static string View_Replay									{ get { return LocalizationManager.GetTranslation ("View Replay"); } }
		public static string WEATHER										{ get { return LocalizationManager.GetTranslation ("WEATHER"); } }
		/// <summary>
		/// YES is the last uppercase-initial key. Every key after it starts with a lowercase
		/// letter, because all lowercase letters (97 to 122) rank above 'Y' (89).
		/// </summary>
		public static string YES											{ get { return LocalizationManager.GetTranslation ("YES"); } }
		/// <summary>
		/// This begins the lowercase block. Here "abs", "abs hint" and "abs info" form a family of
		/// one base key and two suffixed variants, each with its own getter. The suffix strings are
		/// part of the key, so a new variant needs its own property.
		/// </summary>
		public static string abs											{ get { return LocalizationManager.GetTranslation ("abs"); } }
		public static string abs_hint										{ get { return LocalizationManager.GetTranslation ("abs hint"); } }
		public static string abs_info										{ get { return LocalizationManager.GetTranslation ("abs info"); } }
		public static string accelerate										{ get { return LocalizationManager.GetTranslation ("accelerate"); } }
		public static string advanced_controls								{ get { return LocalizationManager.GetTranslation ("advanced controls"); } }
		public static string advanced_settings								{ get { return LocalizationManager.GetTranslation ("advanced settings"); } }
		public static string africa											{ get { return LocalizationManager.GetTranslation ("africa"); } }
		public static string afternoon										{ get { return LocalizationManager.GetTranslation ("afternoon"); } }
		/// <summary>
		/// The ai difficulty entries form a base key, five level keys and one "info" key for each
		/// level, for eleven getters in all. They sort alphabetically by level word (easy, master,
		/// normal, novice, skilled), not by any difficulty ranking, so callers must not infer order
		/// from position.
		/// </summary>
		public static string ai_difficulty									{ get { return LocalizationManager.GetTranslation ("ai difficulty"); } }
		public static string ai_difficulty_easy								{ get { return LocalizationManager.GetTranslation ("ai difficulty easy"); } }
		/// <summary>
		/// Each "info" key extends its level key with " info", so in ordinal order it sorts right
		/// after it. For example "ai difficulty easy" precedes "ai difficulty easy info", and that
		/// pair precedes "ai difficulty master".
		/// </summary>
		public static string ai_difficulty_easy_info						{ get { return LocalizationManager.GetTranslation ("ai difficulty easy info"); } }
		public static string ai_difficulty_master							{ get { return LocalizationManager.GetTranslation ("ai difficulty master"); } }
		public static string ai_difficulty_master_info						{ get { return LocalizationManager.GetTranslation ("ai difficulty master info"); } }
		public static string ai_difficulty_normal							{ get { return LocalizationManager.GetTranslation ("ai difficulty normal"); } }
		public static string ai_difficulty_normal_info						{ get { return LocalizationManager.GetTranslation ("ai difficulty normal info"); } }
		public static string ai_difficulty_novice							{ get { return LocalizationManager.GetTranslation ("ai difficulty novice"); } }
		public static string ai_difficulty_novice_info						{ get { return LocalizationManager.GetTranslation ("ai difficulty novice info"); } }
		public static string ai_difficulty_skilled							{ get { return LocalizationManager.GetTranslation ("ai difficulty skilled"); } }
		public static string ai_difficulty_skilled_info						{ get { return LocalizationManager.GetTranslation ("ai difficulty skilled info"); } }
		public static string ambient_occlusion								{ get { return LocalizationManager.GetTranslation ("ambient occlusion"); } }
		/// <summary>
		/// A hyphen is not legal in a C# identifier, so "anti-aliasing" becomes anti_aliasing.
		/// Because a space and a hyphen both map to '_', keys such as "anti aliasing" and
		/// "anti-aliasing" would produce the same property name and fail to compile together.
		/// </summary>
		public static string anti_aliasing									{ get { return LocalizationManager.GetTranslation ("anti-aliasing"); } }
		public static string aperture										{ get { return LocalizationManager.GetTranslation ("aperture"); } }
		/// <summary>
		/// The trailing question mark in "are you sure?" becomes a trailing underscore, giving
		/// are_you_sure_. The punctuation stays inside the literal that reaches GetTranslation.
		/// </summary>
		public static string are_you_sure_									{ get { return LocalizationManager.GetTranslation ("are you sure?"); } }
		public static string aspiration										{ get { return LocalizationManager.GetTranslation ("aspiration"); } }
		public static string auto_countersteer_hint							{ get { return LocalizationManager.GetTranslation ("auto countersteer hint"); } }
		/// <summary>
		/// "auto-repair" follows "auto countersteer hint" because a space (32) ranks below a hyphen
		/// (45) at the fifth character. "autofocus" comes after both, since 'f' (102) outranks both
		/// separators.
		/// </summary>
		public static string auto_repair									{ get { return LocalizationManager.GetTranslation ("auto-repair"); } }
		public static string autofocus										{ get { return LocalizationManager.GetTranslation ("autofocus"); } }
		public static string begin											{ get { return LocalizationManager.GetTranslation ("begin"); } }
		public static string begin_stage									{ get { return LocalizationManager.GetTranslation ("begin stage"); } }
		public static string best											{ get { return LocalizationManager.GetTranslation ("best"); } }
		public static string bloom											{ get { return LocalizationManager.GetTranslation ("bloom"); } }
		public static string bodywork										{ get { return LocalizationManager.GetTranslation ("bodywork"); } }
		/// <summary>
		/// "bonus failed" sorts ahead of the bonus_ keys because its space (32) ranks below the
		/// underscore (95) at the sixth character. Its property name also ends up as bonus_failed,
		/// so the identifier alone cannot tell it from a real bonus_ key.
		/// </summary>
		public static string bonus_failed									{ get { return LocalizationManager.GetTranslation ("bonus failed"); } }
		/// <summary>
		/// The bonus_ entries already use underscores in their keys, so their identifiers equal the
		/// keys exactly. Each is a separate term; this class gives no grouping or list of them, so
		/// code that walks the set must name each property.
		/// </summary>
		public static string bonus_dunevan									{ get { return LocalizationManager.GetTranslation ("bonus_dunevan"); } }
		public static string bonus_kamaz									{ get { return LocalizationManager.GetTranslation ("bonus_kamaz"); } }
		public static string bonus_loggingscania							{ get { return LocalizationManager.GetTranslation ("bonus_loggingscania"); } }
		public static string bonus_lt_cube									{ get { return LocalizationManager.GetTranslation ("bonus_lt_cube"); } }
		public static string bonus_lt_high									{ get { return LocalizationManager.GetTranslation ("bonus_lt_high"); } }
		public static string bonus_lt_low									{ get { return LocalizationManager.GetTranslation ("bonus_lt_low"); } }
		public static string bonus_ltvanlow_b								{ get { return LocalizationManager.GetTranslation ("bonus_ltvanlow_b"); } }
		public static string bonus_piaggio									{ get { return LocalizationManager.GetTranslation ("bonus_piaggio"); } }
		/// <summary>
		/// "brake deadzone" is one of three deadzone keys, with "steering deadzone" and "throttle
		/// deadzone" further down. They are unrelated lookups that sit apart because the list is
		/// sorted by the first word.
		/// </summary>
		public static string brake_deadzone									{ get { return LocalizationManager.GetTranslation ("brake deadzone"); } }
		public static string braking										{ get { return LocalizationManager.GetTranslation ("braking"); } }
		public static string camera_rotation_damping						{ get { return LocalizationManager.GetTranslation ("camera rotation damping"); } }
		public static string camera_settings								{ get { return LocalizationManager.GetTranslation ("camera settings"); } }
		public static string camera_shake									{ get { return LocalizationManager.GetTranslation ("camera shake"); } }
		/// <summary>
		/// The car_ keys need no rewriting, since letters, digits and underscores are all legal in
		/// identifiers; the car_ prefix also keeps a name like 037 from starting with a digit,
		/// which C# would reject.
		/// </summary>
		public static string car_037											{ get { return LocalizationManager.GetTranslation ("car_037"); } }
		/// <summary>
		/// Numeric suffixes sort as text here as well: car_2002 comes before car_205 because '0'
		/// (48) ranks below '5' (53) at the third digit, though 2002 is the larger number.
		/// </summary>
		public static string car_2002										{ get { return LocalizationManager.GetTranslation ("car_2002"); } }
		public static string car_205										{ get { return LocalizationManager.GetTranslation ("car_205"); } }
		public static string car_240										{ get { return LocalizationManager.GetTranslation ("car_240"); } }
		public static string car_405										{ get { return LocalizationManager.GetTranslation ("car_405"); } }
		public static string car_a1											{ get { return LocalizationManager.GetTranslation ("car_a1"); } }
		public static string car_ae86										{ get { return LocalizationManager.GetTranslation ("car_ae86"); } }
		public static string car_alpine										{ get { return LocalizationManager.GetTranslation ("car_alpine"); } }
		public static string car_celica										{ get { return LocalizationManager.GetTranslation ("car_celica"); } }
		public static string car_celica185									{ get { return LocalizationManager.GetTranslation ("car_celica185"); } }
		public static string car_cosworth									{ get { return LocalizationManager.GetTranslation ("car_cosworth"); } }
		public static string car_deltona									{ get { return LocalizationManager.GetTranslation ("car_deltona"); } }
		/// <summary>
		/// The _v1 and _v2 suffixes on car_escort are part of the key strings. They are distinct
		/// terms, and nothing here maps one to the other.
		/// </summary>
		public static string car_escort_v1									{ get { return LocalizationManager.GetTranslation ("car_escort_v1"); } }
		public static string car_escort_v2									{ get { return LocalizationManager.GetTranslation ("car_escort_v2"); } }
		public static string car_evo6										{ get { return LocalizationManager.GetTranslation ("car_evo6"); } }
		/// <summary>
		/// car_f288 and car_f308 sort by their digits, and car_fiat_131 follows them because '3'
		/// (51) ranks below 'i' (105).
		/// </summary>
		public static string car_f288										{ get { return LocalizationManager.GetTranslation ("car_f288"); } }
		public static string car_f308										{ get { return LocalizationManager.GetTranslation ("car_f308"); } }
		public static string car_fiat_131									{ get { return LocalizationManager.GetTranslation ("car_fiat_131"); } }
		public static string car_kadette									{ get { return LocalizationManager.GetTranslation ("car_kadette"); } }
		public static string car_lada										{ get { return LocalizationManager.GetTranslation ("car_lada"); } }
		public static string car_lanciaecv1									{ get { return LocalizationManager.GetTranslation ("car_lanciaecv1"); } }
		public static string car_lanciaecv2									{ get { return LocalizationManager.GetTranslation ("car_lanciaecv2"); } }
		public static string car_m1											{ get { return LocalizationManager.GetTranslation ("car_m1"); } }
		public static string car_m3											{ get { return LocalizationManager.GetTranslation ("car_m3"); } }
		public static string car_metro										{ get { return LocalizationManager.GetTranslation ("car_metro"); } }
		public static string car_mini										{ get { return LocalizationManager.GetTranslation ("car_mini"); } }
		public static string car_mr2										{ get { return LocalizationManager.GetTranslation ("car_mr2"); } }
		/// <summary>
		/// Keys with several underscores keep every one of them, so the identifier equals the key
		/// letter for letter. The same holds for every car_ entry through car_wrx.
		/// </summary>
		public static string car_porsche_911_60								{ get { return LocalizationManager.GetTranslation ("car_porsche_911_60"); } }
		public static string car_porsche_911_70								{ get { return LocalizationManager.GetTranslation ("car_porsche_911_70"); } }
		public static string car_quattro_rs002								{ get { return LocalizationManager.GetTranslation ("car_quattro_rs002"); } }
		public static string car_quattro_v3									{ get { return LocalizationManager.GetTranslation ("car_quattro_v3"); } }
		public static string car_renault5									{ get { return LocalizationManager.GetTranslation ("car_renault5"); } }
		public static string car_renault5_maxi								{ get { return LocalizationManager.GetTranslation ("car_renault5_maxi"); } }
		/// <summary>
		/// car_rs1700t, car_rs200 and car_rs500 sort on their first digit after "rs", '1', '2' and
		/// '5', so the four-digit name comes first.
		/// </summary>
		public static string car_rs1700t									{ get { return LocalizationManager.GetTranslation ("car_rs1700t"); } }
		public static string car_rs200										{ get { return LocalizationManager.GetTranslation ("car_rs200"); } }
		public static string car_rs500										{ get { return LocalizationManager.GetTranslation ("car_rs500"); } }
		public static string car_rx3										{ get { return LocalizationManager.GetTranslation ("car_rx3"); } }
		public static string car_rx7										{ get { return LocalizationManager.GetTranslation ("car_rx7"); } }
		public static string car_rx7s										{ get { return LocalizationManager.GetTranslation ("car_rx7s"); } }
		public static string car_s1e2										{ get { return LocalizationManager.GetTranslation ("car_s1e2"); } }
		public static string car_s4											{ get { return LocalizationManager.GetTranslation ("car_s4"); } }
		public static string car_stratos									{ get { return LocalizationManager.GetTranslation ("car_stratos"); } }
		public static string car_wrx										{ get { return LocalizationManager.GetTranslation ("car_wrx"); } }
		/// <summary>
		/// "change camera" follows "car_wrx" because at the second character 'a' (97) ranks below
		/// 'h' (104). The car_ block therefore ends where keys starting "ca" run out.
		/// </summary>
		public static string change_camera									{ get { return LocalizationManager.GetTranslation ("change camera"); } }
		public static string clean_car										{ get { return LocalizationManager.GetTranslation ("clean car"); } }
		public static string complete										{ get { return LocalizationManager.GetTranslation ("complete"); } }
		public static string completion										{ get { return LocalizationManager.GetTranslation ("completion"); } }
		/// <summary>
		/// The conclusion entries run from 1 to 10 and sort as text: conclusion1, conclusion10,
		/// then conclusion2 through conclusion9. Any caller stepping through them by number must
		/// rely on the name, not on position in this list.
		/// </summary>
		public static string conclusion1									{ get { return LocalizationManager.GetTranslation ("conclusion1"); } }
		public static string conclusion10									{ get { return LocalizationManager.GetTranslation ("conclusion10"); } }
		public static string conclusion2									{ get { return LocalizationManager.GetTranslation ("conclusion2"); } }
		public static string conclusion3									{ get { return LocalizationManager.GetTranslation ("conclusion3"); } }
		public static string conclusion4									{ get { return LocalizationManager.GetTranslation ("conclusion4"); } }
		public static string conclusion5									{ get { return LocalizationManager.GetTranslation ("conclusion5"); } }
		public static string conclusion6									{ get { return LocalizationManager.GetTranslation ("conclusion6"); } }
		public static string conclusion7									{ get { return LocalizationManager.GetTranslation ("conclusion7"); } }
		public static string conclusion8									{ get { return LocalizationManager.GetTranslation ("conclusion8"); } }
		public static string conclusion9									{ get { return LocalizationManager.GetTranslation ("conclusion9"); } }
		/// <summary>
		/// The identifier mirrors the key's exact spelling "contine season", space replaced.
		/// Renaming the property would leave the lookup key untouched; changing the literal would
		/// fetch a different term.
		/// </summary>
		public static string contine_season									{ get { return LocalizationManager.GetTranslation ("contine season"); } }
		public static string contrast										{ get { return LocalizationManager.GetTranslation ("contrast"); } }
		public static string counter_steer_factor_hint						{ get { return LocalizationManager.GetTranslation ("counter steer factor hint"); } }
		/// <summary>
		/// This lowercase "country_sardinia" is a different key from the capitalised Country_
		/// entries above. It lands here, between "counter steer factor hint" and "credits", because
		/// its lowercase 'c' puts it in the lowercase block.
		/// </summary>
		public static string country_sardinia								{ get { return LocalizationManager.GetTranslation ("country_sardinia"); } }
		public static string credits										{ get { return LocalizationManager.GetTranslation ("credits"); } }
		public static string crowd_sfx										{ get { return LocalizationManager.GetTranslation ("crowd sfx"); } }
		/// <summary>
		/// The damage level entries mirror the ai difficulty layout: a base key, five level keys
		/// (default, heavy, light, none, severe) and one " info" key for each, in alphabetical, not
		/// severity, order.
		/// </summary>
		public static string damage_level									{ get { return LocalizationManager.GetTranslation ("damage level"); } }
		public static string damage_level_default							{ get { return LocalizationManager.GetTranslation ("damage level default"); } }
		public static string damage_level_default_info						{ get { return LocalizationManager.GetTranslation ("damage level default info"); } }
		public static string damage_level_heavy								{ get { return LocalizationManager.GetTranslation ("damage level heavy"); } }
		public static string damage_level_heavy_info						{ get { return LocalizationManager.GetTranslation ("damage level heavy info"); } }
		public static string damage_level_light								{ get { return LocalizationManager.GetTranslation ("damage level light"); } }
		public static string damage_level_light_info						{ get { return LocalizationManager.GetTranslation ("damage level light info"); } }
		public static string damage_level_none								{ get { return LocalizationManager.GetTranslation ("damage level none"); } }
		public static string damage_level_none_info							{ get { return LocalizationManager.GetTranslation ("damage level none info"); } }
		public static string damage_level_severe							{ get { return LocalizationManager.GetTranslation ("damage level severe"); } }
		public static string damage_level_severe_info						{ get { return LocalizationManager.GetTranslation ("damage level severe info"); } }
		/// <summary>
		/// damage_1 through damage_37 are all present, each exactly once, but in text order:
		/// damage_1, damage_10 to damage_19, damage_2, damage_20 to damage_29, damage_3, damage_30
		/// to damage_37, then damage_4 to damage_9. They follow the "damage level" keys because a
		/// space ranks below an underscore.
		/// </summary>
		public static string damage_1										{ get { return LocalizationManager.GetTranslation ("damage_1"); } }
		public static string damage_10										{ get { return LocalizationManager.GetTranslation ("damage_10"); } }
		public static string damage_11										{ get { return LocalizationManager.GetTranslation ("damage_11"); } }
		public static string damage_12										{ get { return LocalizationManager.GetTranslation ("damage_12"); } }
		public static string damage_13										{ get { return LocalizationManager.GetTranslation ("damage_13"); } }
		public static string damage_14										{ get { return LocalizationManager.GetTranslation ("damage_14"); } }
		public static string damage_15										{ get { return LocalizationManager.GetTranslation ("damage_15"); } }
		public static string damage_16										{ get { return LocalizationManager.GetTranslation ("damage_16"); } }
		public static string damage_17										{ get { return LocalizationManager.GetTranslation ("damage_17"); } }
		public static string damage_18										{ get { return LocalizationManager.GetTranslation ("damage_18"); } }
		public static string damage_19										{ get { return LocalizationManager.GetTranslation ("damage_19"); } }
		/// <summary>
		/// damage_2 comes after damage_19 because comparison stops at the first differing
		/// character, '1' against '2'; the length of the number plays no part.
		/// </summary>
		public static string damage_2										{ get { return LocalizationManager.GetTranslation ("damage_2"); } }
		public static string damage_20										{ get { return LocalizationManager.GetTranslation ("damage_20"); } }
		public static string damage_21										{ get { return LocalizationManager.GetTranslation ("damage_21"); } }
		public static string damage_22										{ get { return LocalizationManager.GetTranslation ("damage_22"); } }
		public static string damage_23										{ get { return LocalizationManager.GetTranslation ("damage_23"); } }
		public static string damage_24										{ get { return LocalizationManager.GetTranslation ("damage_24"); } }
		public static string damage_25										{ get { return LocalizationManager.GetTranslation ("damage_25"); } }
		public static string damage_26										{ get { return LocalizationManager.GetTranslation ("damage_26"); } }
		public static string damage_27										{ get { return LocalizationManager.GetTranslation ("damage_27"); } }
		public static string damage_28										{ get { return LocalizationManager.GetTranslation ("damage_28"); } }
		public static string damage_29										{ get { return LocalizationManager.GetTranslation ("damage_29"); } }
		public static string damage_3										{ get { return LocalizationManager.GetTranslation ("damage_3"); } }
		/// <summary>
		/// The damage_3 decade stops at damage_37, so damage_4 follows directly after it, as '3' is
		/// below '4' at the eighth character.
		/// </summary>
		public static string damage_30										{ get { return LocalizationManager.GetTranslation ("damage_30"); } }
		public static string damage_31										{ get { return LocalizationManager.GetTranslation ("damage_31"); } }
		public static string damage_32										{ get { return LocalizationManager.GetTranslation ("damage_32"); } }
		public static string damage_33										{ get { return LocalizationManager.GetTranslation ("damage_33"); } }
		public static string damage_34										{ get { return LocalizationManager.GetTranslation ("damage_34"); } }
		public static string damage_35										{ get { return LocalizationManager.GetTranslation ("damage_35"); } }
		public static string damage_36										{ get { return LocalizationManager.GetTranslation ("damage_36"); } }
		public static string damage_37										{ get { return LocalizationManager.GetTranslation ("damage_37"); } }
		public static string damage_4										{ get { return LocalizationManager.GetTranslation ("damage_4"); } }
		public static string damage_5										{ get { return LocalizationManager.GetTranslation ("damage_5"); } }
		public static string damage_6										{ get { return LocalizationManager.GetTranslation ("damage_6"); } }
		public static string damage_7										{ get { return LocalizationManager.GetTranslation ("damage_7"); } }
		public static string damage_8										{ get { return LocalizationManager.GetTranslation ("damage_8"); } }
		/// <summary>
		/// damage_9 closes the numbered run; "demo text (don't translate for fullgame)" follows
		/// because 'a' (97) ranks below 'e' (101) at the second character.
		/// </summary>
		public static string damage_9										{ get { return LocalizationManager.GetTranslation ("damage_9"); } }
		/// <summary>
		/// Parentheses and an apostrophe are all replaced, one underscore each: "text (don't"
		/// becomes text__don_t, with the space and '(' giving the double underscore. The closing
		/// ')' becomes the trailing underscore. The full literal, note included, is what is passed
		/// to GetTranslation.
		/// </summary>
		public static string demo_text__don_t_translate_for_fullgame_		{ get { return LocalizationManager.GetTranslation ("demo text (don't translate for fullgame)"); } }
		public static string depth_of_field									{ get { return LocalizationManager.GetTranslation ("depth of field"); } }
		public static string developer										{ get { return LocalizationManager.GetTranslation ("developer"); } }
		public static string dirt											{ get { return LocalizationManager.GetTranslation ("dirt"); } }
		public static string distance										{ get { return LocalizationManager.GetTranslation ("distance"); } }
		public static string distance_blur									{ get { return LocalizationManager.GetTranslation ("distance blur"); } }
		/// <summary>
		/// "dnf confirmation" follows "distance blur" because 'i' (105) ranks below 'n' (110) at
		/// the second character. Its key is lowercase, so the property name is lowercase as well.
		/// </summary>
		public static string dnf_confirmation								{ get { return LocalizationManager.GetTranslation ("dnf confirmation"); } }
		public static string effects_mode									{ get { return LocalizationManager.GetTranslation ("effects mode"); } }
		public static string engine											{ get { return LocalizationManager.GetTranslation ("engine"); } }
		public static string environment_artist								{ get { return LocalizationManager.GetTranslation ("environment artist"); } }
		public static string events											{ get { return LocalizationManager.GetTranslation ("events"); } }
		public static string exposure										{ get { return LocalizationManager.GetTranslation ("exposure"); } }
		public static string film_grain										{ get { return LocalizationManager.GetTranslation ("film grain"); } }
		public static string fog											{ get { return LocalizationManager.GetTranslation ("fog"); } }
		public static string framerate_cap									{ get { return LocalizationManager.GetTranslation ("framerate cap"); } }
		public static string gearbox										{ get { return LocalizationManager.GetTranslation ("gearbox"); } }
		public static string go												{ get { return LocalizationManager.GetTranslation ("go"); } }
		public static string gravel											{ get { return LocalizationManager.GetTranslation ("gravel"); } }
		/// <summary>
		/// The group entries use a space before the suffix ("group 2" to "group s"). Digits sort
		/// before letters, so the three numbered groups come first, then a, b and s.
		/// </summary>
		public static string group_2										{ get { return LocalizationManager.GetTranslation ("group 2"); } }
		public static string group_3										{ get { return LocalizationManager.GetTranslation ("group 3"); } }
		public static string group_4										{ get { return LocalizationManager.GetTranslation ("group 4"); } }
		public static string group_a										{ get { return LocalizationManager.GetTranslation ("group a"); } }
		public static string group_b										{ get { return LocalizationManager.GetTranslation ("group b"); } }
		public static string group_s										{ get { return LocalizationManager.GetTranslation ("group s"); } }
		public static string handling_help									{ get { return LocalizationManager.GetTranslation ("handling help"); } }
		public static string hide_ui										{ get { return LocalizationManager.GetTranslation ("hide ui"); } }
		public static string history										{ get { return LocalizationManager.GetTranslation ("history"); } }
		public static string in_career_mode									{ get { return LocalizationManager.GetTranslation ("in career mode"); } }
		public static string in_progress									{ get { return LocalizationManager.GetTranslation ("in progress"); } }
		/// <summary>
		/// intro1 to intro15 each appear once, ordered as text: intro1, intro10 to intro15, then
		/// intro2 to intro9. introduction follows all of them because 'd' (100) outranks every
		/// digit.
		/// </summary>
		public static string intro1											{ get { return LocalizationManager.GetTranslation ("intro1"); } }
		public static string intro10										{ get { return LocalizationManager.GetTranslation ("intro10"); } }
		public static string intro11										{ get { return LocalizationManager.GetTranslation ("intro11"); } }
		public static string intro12										{ get { return LocalizationManager.GetTranslation ("intro12"); } }
		public static string intro13										{ get { return LocalizationManager.GetTranslation ("intro13"); } }
		public static string intro14										{ get { return LocalizationManager.GetTranslation ("intro14"); } }
		public static string intro15										{ get { return LocalizationManager.GetTranslation ("intro15"); } }
		public static string intro2											{ get { return LocalizationManager.GetTranslation ("intro2"); } }
		public static string intro3											{ get { return LocalizationManager.GetTranslation ("intro3"); } }
		public static string intro4											{ get { return LocalizationManager.GetTranslation ("intro4"); } }
		public static string intro5											{ get { return LocalizationManager.GetTranslation ("intro5"); } }
		public static string intro6											{ get { return LocalizationManager.GetTranslation ("intro6"); } }
		public static string intro7											{ get { return LocalizationManager.GetTranslation ("intro7"); } }
		public static string intro8											{ get { return LocalizationManager.GetTranslation ("intro8"); } }
		public static string intro9											{ get { return LocalizationManager.GetTranslation ("intro9"); } }
		public static string introduction									{ get { return LocalizationManager.GetTranslation ("introduction"); } }
		/// <summary>
		/// "joystick" and "keyboard" are separate plain keys; their identifiers equal the keys
		/// since they contain no characters that need replacing.
		/// </summary>
		public static string joystick										{ get { return LocalizationManager.GetTranslation ("joystick"); } }
		public static string keyboard										{ get { return LocalizationManager.GetTranslation ("keyboard"); } }
		public static string leaderboard_tool								{ get { return LocalizationManager.GetTranslation ("leaderboard tool"); } }
		public static string lens_dirt										{ get { return LocalizationManager.GetTranslation ("lens dirt"); } }
		public static string logging										{ get { return LocalizationManager.GetTranslation ("logging"); } }
		/// <summary>
		/// The four "look" keys sort by direction word (back, forward, left, right), and each space
		/// becomes an underscore in the property name.
		/// </summary>
		public static string look_back										{ get { return LocalizationManager.GetTranslation ("look back"); } }
		public static string look_forward									{ get { return LocalizationManager.GetTranslation ("look forward"); } }
		public static string look_left										{ get { return LocalizationManager.GetTranslation ("look left"); } }
		public static string look_right										{ get { return LocalizationManager.GetTranslation ("look right"); } }
		/// <summary>
		/// The lore_group keys join the suffix with no space ("lore_group2"), unlike "group 2"
		/// above. A caller deriving one key from the other must add or drop that space; these
		/// getters do no such mapping.
		/// </summary>
		public static string lore_group2									{ get { return LocalizationManager.GetTranslation ("lore_group2"); } }
		public static string lore_group3									{ get { return LocalizationManager.GetTranslation ("lore_group3"); } }
		public static string lore_group4									{ get { return LocalizationManager.GetTranslation ("lore_group4"); } }
		public static string lore_groupa									{ get { return LocalizationManager.GetTranslation ("lore_groupa"); } }
		public static string lore_groupb									{ get { return LocalizationManager.GetTranslation ("lore_groupb"); } }
		public static string lore_groups									{ get { return LocalizationManager.GetTranslation ("lore_groups"); } }
		public static string manual											{ get { return LocalizationManager.GetTranslation ("manual"); } }
		public static string miles											{ get { return LocalizationManager.GetTranslation ("miles"); } }
		public static string morning										{ get { return LocalizationManager.GetTranslation ("morning"); } }
		/// <summary>
		/// "natural aspiration" is one of four aspiration variants; supercharged, turbo and
		/// twincharged come later because the list is sorted by the first word, not grouped by the
		/// shared second word.
		/// </summary>
		public static string natural_aspiration								{ get { return LocalizationManager.GetTranslation ("natural aspiration"); } }
		public static string new_car_unlocked								{ get { return LocalizationManager.GetTranslation ("new car unlocked"); } }
		public static string night											{ get { return LocalizationManager.GetTranslation ("night"); } }
		public static string none											{ get { return LocalizationManager.GetTranslation ("none"); } }
		public static string odometer										{ get { return LocalizationManager.GetTranslation ("odometer"); } }
		public static string online_events									{ get { return LocalizationManager.GetTranslation ("online events"); } }
		/// <summary>
		/// The " &amp; " in "original sound track &amp; sfx" gives three underscores, space,
		/// ampersand, space, one for each character, so the name ends in track___sfx.
		/// </summary>
		public static string original_sound_track___sfx						{ get { return LocalizationManager.GetTranslation ("original sound track & sfx"); } }
		public static string podiums										{ get { return LocalizationManager.GetTranslation ("podiums"); } }
		public static string profile										{ get { return LocalizationManager.GetTranslation ("profile"); } }
		public static string puncture										{ get { return LocalizationManager.GetTranslation ("puncture"); } }
		public static string quit_career_warning							{ get { return LocalizationManager.GetTranslation ("quit career warning"); } }
		public static string quit_to_menu									{ get { return LocalizationManager.GetTranslation ("quit to menu"); } }
		public static string radiator										{ get { return LocalizationManager.GetTranslation ("radiator"); } }
		public static string rain											{ get { return LocalizationManager.GetTranslation ("rain"); } }
		public static string rally											{ get { return LocalizationManager.GetTranslation ("rally"); } }
		/// <summary>
		/// rallyschool1 to rallyschool3 have only single digits, so for these entries text order
		/// and numeric order agree.
		/// </summary>
		public static string rallyschool1									{ get { return LocalizationManager.GetTranslation ("rallyschool1"); } }
		public static string rallyschool2									{ get { return LocalizationManager.GetTranslation ("rallyschool2"); } }
		public static string rallyschool3									{ get { return LocalizationManager.GetTranslation ("rallyschool3"); } }
		public static string randomize										{ get { return LocalizationManager.GetTranslation ("randomize"); } }
		public static string remaining										{ get { return LocalizationManager.GetTranslation ("remaining"); } }
		/// <summary>
		/// The repair keys come in two forms: "repair puncture" with a space after "repair", and
		/// the "repairs " family that follows. They differ by one 's', so the singular form sorts
		/// first.
		/// </summary>
		public static string repair_puncture								{ get { return LocalizationManager.GetTranslation ("repair puncture"); } }
		public static string repairs_cleancar								{ get { return LocalizationManager.GetTranslation ("repairs cleancar"); } }
		public static string repairs_engine									{ get { return LocalizationManager.GetTranslation ("repairs engine"); } }
		public static string repairs_gearbox								{ get { return LocalizationManager.GetTranslation ("repairs gearbox"); } }
		public static string repairs_radiator								{ get { return LocalizationManager.GetTranslation ("repairs radiator"); } }
		public static string repairs_suspension								{ get { return LocalizationManager.GetTranslation ("repairs suspension"); } }
		public static string repairs_turbo									{ get { return LocalizationManager.GetTranslation ("repairs turbo"); } }
		/// <summary>
		/// The reset entries come in pairs, a base key and the same key plus " confirmation". Each
		/// pair member sorts directly after its base because the base is a prefix.
		/// </summary>
		public static string reset_career_button							{ get { return LocalizationManager.GetTranslation ("reset career button"); } }
		public static string reset_career_confirmation						{ get { return LocalizationManager.GetTranslation ("reset career confirmation"); } }
		public static string reset_unlocked_cars							{ get { return LocalizationManager.GetTranslation ("reset unlocked cars"); } }
		public static string reset_unlocked_cars_confirmation				{ get { return LocalizationManager.GetTranslation ("reset unlocked cars confirmation"); } }
		/// <summary>
		/// "restart stage bonus warning" comes before "restartStageConfirm1" because a space (32)
		/// ranks below 'S' (83). "restarts" follows both because lowercase 's' (115) outranks 'S'.
		/// </summary>
		public static string restart_stage_bonus_warning					{ get { return LocalizationManager.GetTranslation ("restart stage bonus warning"); } }
		/// <summary>
		/// This camel-case key needs no rewriting, so its identifier equals the key. The trailing
		/// digit is part of the key text, not an index.
		/// </summary>
		public static string restartStageConfirm1							{ get { return LocalizationManager.GetTranslation ("restartStageConfirm1"); } }
		public static string restarts										{ get { return LocalizationManager.GetTranslation ("restarts"); } }
		public static string restarts_left									{ get { return LocalizationManager.GetTranslation ("restarts left"); } }
		public static string restarts_remaining								{ get { return LocalizationManager.GetTranslation ("restarts remaining"); } }
		/// <summary>
		/// "restarts remaining season" extends "restarts remaining" and so sorts right after it.
		/// Each of the three restarts entries (left, remaining, remaining season) is its own
		/// lookup.
		/// </summary>
		public static string restarts_remaining_season						{ get { return LocalizationManager.GetTranslation ("restarts remaining season"); } }
		/// <summary>
		/// retireFromSeasonConfirm1 and retireFromSeasonConfirm2 keep the key's camel case and
		/// trailing digit. They sort after every "restarts" key because "res" ranks below "ret".
		/// </summary>
		public static string retireFromSeasonConfirm1						{ get { return LocalizationManager.GetTranslation ("retireFromSeasonConfirm1"); } }
		public static string retireFromSeasonConfirm2						{ get { return LocalizationManager.GetTranslation ("retireFromSeasonConfirm2"); } }
		public static string roll											{ get { return LocalizationManager.GetTranslation ("roll"); } }
		public static string saturation										{ get { return LocalizationManager.GetTranslation ("saturation"); } }
		public static string save_and_quit_to_menu							{ get { return LocalizationManager.GetTranslation ("save and quit to menu"); } }
		public static string season_standings								{ get { return LocalizationManager.GetTranslation ("season standings"); } }
		public static string shadow_distance								{ get { return LocalizationManager.GetTranslation ("shadow distance"); } }
		public static string shadow_resolution								{ get { return LocalizationManager.GetTranslation ("shadow resolution"); } }
		/// <summary>
		/// "shuffle" precedes "shuffle weather" because it is the shorter prefix. The two are
		/// independent terms.
		/// </summary>
		public static string shuffle											{ get { return LocalizationManager.GetTranslation ("shuffle"); } }
		public static string shuffle_weather								{ get { return LocalizationManager.GetTranslation ("shuffle weather"); } }
		/// <summary>
		/// This key carries its note in parentheses. Spaces and both parentheses become
		/// underscores: "stage (dont" gives stage__dont, and the closing ')' becomes the trailing
		/// underscore of the property name.
		/// </summary>
		public static string single_stage__dont_translate_for_full_game_	{ get { return LocalizationManager.GetTranslation ("single stage (dont translate for full game)"); } }
		public static string slalom											{ get { return LocalizationManager.GetTranslation ("slalom"); } }
		public static string snow											{ get { return LocalizationManager.GetTranslation ("snow"); } }
		public static string speed											{ get { return LocalizationManager.GetTranslation ("speed"); } }
		public static string speed_sensitivity								{ get { return LocalizationManager.GetTranslation ("speed sensitivity"); } }
		/// <summary>
		/// "speed sensitivity info" follows "speed sensitivity" as an " info" variant, the same
		/// pattern as the ai difficulty and damage level families.
		/// </summary>
		public static string speed_sensitivity_info							{ get { return LocalizationManager.GetTranslation ("speed sensitivity info"); } }
		public static string stability_assist_hint							{ get { return LocalizationManager.GetTranslation ("stability assist hint"); } }
		/// <summary>
		/// The stability assist hint and info keys are lowercase and separate from the uppercase
		/// "STABILITY ASSIST" near the top. Case alone keeps these three keys distinct.
		/// </summary>
		public static string stability_assist_info							{ get { return LocalizationManager.GetTranslation ("stability assist info"); } }
		public static string stage_completion								{ get { return LocalizationManager.GetTranslation ("stage completion"); } }
		public static string stage_wins										{ get { return LocalizationManager.GetTranslation ("stage wins"); } }
		public static string steer_correction								{ get { return LocalizationManager.GetTranslation ("steer correction"); } }
		public static string steering_deadzone								{ get { return LocalizationManager.GetTranslation ("steering deadzone"); } }
		public static string sunset											{ get { return LocalizationManager.GetTranslation ("sunset"); } }
		/// <summary>
		/// "supercharged aspiration" and "supercharger" are separate keys that sort by their shared
		/// "supercharge" prefix: 'd' (100) is below 'r' (114), so the aspiration form comes first.
		/// </summary>
		public static string supercharged_aspiration						{ get { return LocalizationManager.GetTranslation ("supercharged aspiration"); } }
		public static string supercharger									{ get { return LocalizationManager.GetTranslation ("supercharger"); } }
		public static string suspension										{ get { return LocalizationManager.GetTranslation ("suspension"); } }
		public static string tarmac											{ get { return LocalizationManager.GetTranslation ("tarmac"); } }
		public static string temperature									{ get { return LocalizationManager.GetTranslation ("temperature"); } }
		public static string terminal_damage								{ get { return LocalizationManager.GetTranslation ("terminal damage"); } }
		/// <summary>
		/// "terminal damage label" extends "terminal damage" and sorts right after it. The two
		/// getters return independent translations.
		/// </summary>
		public static string terminal_damage_label							{ get { return LocalizationManager.GetTranslation ("terminal damage label"); } }
		public static string the_racing_line								{ get { return LocalizationManager.GetTranslation ("the racing line"); } }
		public static string throttle_deadzone								{ get { return LocalizationManager.GetTranslation ("throttle deadzone"); } }
		/// <summary>
		/// "throttlecontrol" has no space, so it sorts after "throttle deadzone": at the ninth
		/// character a space (32) ranks below 'c' (99).
		/// </summary>
		public static string throttlecontrol								{ get { return LocalizationManager.GetTranslation ("throttlecontrol"); } }
		public static string time											{ get { return LocalizationManager.GetTranslation ("time"); } }
		public static string transmission									{ get { return LocalizationManager.GetTranslation ("transmission"); } }
		public static string transmission_info								{ get { return LocalizationManager.GetTranslation ("transmission info"); } }
		public static string triwheelers									{ get { return LocalizationManager.GetTranslation ("triwheelers"); } }
		public static string trucks											{ get { return LocalizationManager.GetTranslation ("trucks"); } }
		public static string turbo											{ get { return LocalizationManager.GetTranslation ("turbo"); } }
		/// <summary>
		/// "turbo aspiration" follows "turbo" as its extension. "twincharged aspiration" and
		/// "twincharger" follow on 'd' against 'r', the same split as the supercharger pair.
		/// </summary>
		public static string turbo_aspiration								{ get { return LocalizationManager.GetTranslation ("turbo aspiration"); } }
		public static string twincharged_aspiration							{ get { return LocalizationManager.GetTranslation ("twincharged aspiration"); } }
		public static string twincharger									{ get { return LocalizationManager.GetTranslation ("twincharger"); } }
		public static string unlocked_bonus									{ get { return LocalizationManager.GetTranslation ("unlocked bonus"); } }
		public static string unlocked_season								{ get { return LocalizationManager.GetTranslation ("unlocked season"); } }
		public static string vans											{ get { return LocalizationManager.GetTranslation ("vans"); } }
		/// <summary>
		/// The " &amp; " again gives three underscores: vehicle___environment_artist. It sorts
		/// before "vehicle artist" because '&amp;' (38) ranks below 'a' (97).
		/// </summary>
		public static string vehicle___environment_artist					{ get { return LocalizationManager.GetTranslation ("vehicle & environment artist"); } }
		public static string vehicle_artist									{ get { return LocalizationManager.GetTranslation ("vehicle artist"); } }
		public static string vehicle_lore									{ get { return LocalizationManager.GetTranslation ("vehicle lore"); } }
		public static string vertical										{ get { return LocalizationManager.GetTranslation ("vertical"); } }
		public static string vignette										{ get { return LocalizationManager.GetTranslation ("vignette"); } }
		public static string volumetric_light_quality						{ get { return LocalizationManager.GetTranslation ("volumetric light quality"); } }
		public static string waiting										{ get { return LocalizationManager.GetTranslation ("waiting"); } }
		public static string weekly_event									{ get { return LocalizationManager.GetTranslation ("weekly event"); } }
		public static string weight_transfer								{ get { return LocalizationManager.GetTranslation ("weight transfer"); } }
		/// <summary>
		/// This demo key also carries a note in parentheses. Its identifier ends in an underscore
		/// for the closing ')' and has a double underscore where " (" stood. It comes after "weight
		/// transfer" because 'i' (105) ranks below 'l' (108).
		/// </summary>
		public static string welcome_to_the_demo__dont_translate_for_fullgame_ { get { return LocalizationManager.GetTranslation ("welcome to the demo (dont translate for fullgame)"); } }
		public static string you											{ get { return LocalizationManager.GetTranslation ("you"); } }
		/// <summary>
		/// This is the final entry; "zoom" ends the list because 'z' is the highest lowercase
		/// letter. Like every other property it calls GetTranslation on each read and stores
		/// nothing.
		/// </summary>
		public static string zoom											{ get { return LocalizationManager.GetTranslation ("zoom"); } }
	}
}
