/// <summary>
/// Holds the language codes the game saves, in a fixed order: the saved setting is a position in
/// LanguageCodeArray, and LanguageStringDisplay gives each language's own name at the same
/// position, so English is entry 0 in both and Korean entry 11.
/// </summary>
public class LanguageCodes
{
  public static string ENGLISH = "en";
  public static string GERMAN = "de";
  public static string FRENCH = "fr";
  public static string RUSSIAN = "ru";
  public static string JAPANESE = "ja";
  public static string CHINESE = "zh-CN";
  public static string PORTUGESE_PORTUGAL = "pt";
  public static string PORTUGESE_BRAZIL = "pt-BR";
  public static string ITALIAN = "it";
  public static string SPANISH = "es-ES";
  public static string SPANISH_LATIN = "es-US";
  public static string KOREAN = "ko";

  public static string[] LanguageCodeArray = new string[]{ENGLISH, GERMAN, FRENCH, RUSSIAN, JAPANESE, CHINESE, PORTUGESE_PORTUGAL, PORTUGESE_BRAZIL, ITALIAN, SPANISH, SPANISH_LATIN, KOREAN};

  public static string[] LanguageStringDisplay = new string[]{"english", "deutsch", "français", "русский", "日本語", "中文", "português", "português (brasil)", "italiano", "español", "español (latino america)", "한국어 | 韓國語"};
}
