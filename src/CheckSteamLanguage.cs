/*
 * When no language has been saved yet, reads the platform client's language name once at startup,
 * maps it to one of the LanguageCodes codes and saves that code's position in LanguageCodeArray as
 * the language setting. Names that are not recognised fall back to English.
 */
using UnityEngine;

public class CheckSteamLanguage : MonoBehaviour
{
  private void SaveLanguage(string LanguageCode)
  {
    // Stores the position in LanguageCodeArray rather than the code itself; for example "koreana"
    // selects "ko", which is saved as 11.
    SaveGame.SetInt(SaveConstants.SETTINGS_LANGUAGE, System.Array.IndexOf(LanguageCodes.LanguageCodeArray, LanguageCode));
  }

  private void Start()
  {
    // GetInt defaults to -1 when nothing is stored, and the clamp also pulls any stored value
    // below -1 up to -1, so a stored -5 triggers detection too.
    if(Mathf.Clamp(SaveGame.GetInt(SaveConstants.SETTINGS_LANGUAGE, -1), -1, LanguageCodes.LanguageCodeArray.Length)==-1 && Platform.Get() != null)
    {
      //check the steam language here
      print("client language: " + Platform.Get().GetPlatformClientLanguage());

      switch (Platform.Get().GetPlatformClientLanguage())
      {
        case "english":
          SaveLanguage(LanguageCodes.ENGLISH);
          break;
        case "german":
          SaveLanguage(LanguageCodes.GERMAN);
          break;
        case "french":
          SaveLanguage(LanguageCodes.FRENCH);
          break;
        case "italian":
          SaveLanguage(LanguageCodes.ITALIAN);
          break;
        case "koreana":
          SaveLanguage(LanguageCodes.KOREAN);
          break;
        case "spanish":
          SaveLanguage(LanguageCodes.SPANISH);
          break;
        case "schinese":
          SaveLanguage(LanguageCodes.CHINESE);
          break;
        case "russian":
          SaveLanguage(LanguageCodes.RUSSIAN);
          break;
        case "japanese":
          SaveLanguage(LanguageCodes.JAPANESE);
          break;
        case "portuguese":
          SaveLanguage(LanguageCodes.PORTUGESE_PORTUGAL);
          break;
        case "brazilian":
          SaveLanguage(LanguageCodes.PORTUGESE_BRAZIL);
          break;
        case "latam":
          SaveLanguage(LanguageCodes.SPANISH_LATIN);
          break;
        // Saving English here means the setting is always written.
        default:
          Debug.Log("unknown language from steam: " + Platform.Get().GetPlatformClientLanguage() + " defaulting to English");
          SaveLanguage(LanguageCodes.ENGLISH);
          break;

      }
    }
  }
}
