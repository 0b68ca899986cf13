/*
 * Byte flags Normal = 1 and AutoTranslated = 2, plus a struct bundling query text, language codes
 * and output arrays.
 */
namespace I2.Loc
{
	public enum TranslationFlag : byte
	{
		Normal 				= 0x01,
		AutoTranslated 		= 0x02
	}

	/// <summary>
	/// Copying this struct copies each field, so copies share the same array instances.
	/// </summary>
	public struct TranslationQuery
	{
		public string		OrigText;
		public string		Text;
		public string		LanguageCode;
		public string[]		TargetLanguagesCode;

		public string[]		Results;
		public string[]		Tags;
	}
}
