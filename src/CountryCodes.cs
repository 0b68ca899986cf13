/*
 * Keeps one shared list that pairs each localized country name (the key, read from
 * ScriptLocalization) with a short code string (the value). It answers lookups against that list
 * by position, by name, at random, or from the player's saved country setting. Each lookup goes
 * through the Codes property, which builds the list on first use, so no separate setup call is
 * needed. The saved country setting is read as a position in this list, so the order of entries in
 * InitCodes is what ties a stored integer to a country. Keys are captured as text when the list is
 * built, so RefreshStrings has to run after the language changes for name lookups to use the new
 * language.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using I2;
using I2.Loc;

/// <summary>
/// Holds no instance state; all data lives in the static codes field, and every member is static.
/// </summary>
public class CountryCodes
{
    /// <summary>
    /// Backing store starts empty rather than null, so the Count check in Codes works on the very
    /// first access and triggers the build. InitCodes replaces this reference with a new list
    /// instead of clearing it, so a list obtained earlier from Codes keeps its old names after a
    /// refresh.
    /// </summary>
    private static List<KeyValuePair<string, string>> codes = new List<KeyValuePair<string,string>>();
    /// <summary>
    /// Lazy getter: an empty list is treated as not yet built, so the first read from any lookup
    /// fills it. After a build the list holds 176 entries, and later reads return that same
    /// instance without rebuilding.
    /// </summary>
    public static List<KeyValuePair<string, string>> Codes { get { if (codes.Count == 0) { InitCodes(); } return codes; } set { } }
    
    /// <summary>
    /// Returns the code at a list position. Indices past the end are clamped to the last entry, so
    /// with 176 entries GetValue(500) resolves to index 175 and returns "Pride". Negative indices
    /// are not clamped and reach the List indexer directly, which throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static string GetValue(int index)
    {
        // Reading Codes in this test guarantees the list is built, so the lowercase codes used on
        // the next line already holds every entry.
        if(index > Codes.Count - 1)
        {
            return Codes[codes.Count - 1].Value;
        }
        return Codes[index].Value;
    }


    public static string GetRandomCountry()
    {
        // Unity's integer Random.Range excludes its upper bound, so with 176 entries this draws an
        // index from 0 to 174. The final entry, "Pride", is never returned.
        int random = Random.Range(0, Codes.Count - 1);

        return Codes[random].Value;
    }

    /// <summary>
    /// Finds the code for a display name. The == test is an exact, case-sensitive ordinal
    /// comparison against the localized names captured at the last build, so a name in another
    /// language returns null. If two entries shared a name, the first one in list order would win.
    /// </summary>
    public static string GetValueFromKey(string key)
    {
        // Linear scan over every entry. The list has a fixed size, so the cost per call is
        // bounded.
        foreach (KeyValuePair<string, string> item in Codes)
        {
            if (key == item.Key)
                return item.Value;

        }

        // null signals that no key matched, and callers have to check for it before using the
        // result.
        return null;
    }

    /// <summary>
    /// Rebuilds the list so its keys are read again from ScriptLocalization in the current
    /// language. The codes and their order stay the same, so stored indices keep pointing at the
    /// same country.
    /// </summary>
    public static void RefreshStrings()
    {
        InitCodes();
    }

    /// <summary>
    /// Builds a fresh list with one entry per Add call: 176 in all, from index 0 "AF" through index
    /// 175 "Pride". The position of each Add is what a saved index refers to. Inserting or
    /// reordering lines here changes which country existing saves resolve to. Changing the last
    /// line also changes the entry that GetValue and the player lookups clamp to, and the entry
    /// GetRandomCountry leaves out.
    /// </summary>
    private static void InitCodes()
    {
        codes = new List<KeyValuePair<string, string>>();

        // Keys are the localized names as they read at this moment. Values are mostly two-letter
        // country codes, but a few further down are longer strings such as "SCT", "WAL" and
        // "Pride", so callers should not assume a fixed length.
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Afghanistan, "AF"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Albania, "AL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Algeria, "DZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Andorra, "AD"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Angola, "AO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Anguilla, "AI"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Antarctica, "AQ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Argentina, "AR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Armenia, "AM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Australia, "AU"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Austria, "AT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Azerbaijan, "AZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Bahrain, "BH"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Bangladesh, "BD"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Belarus, "BY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Belgium, "BE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Belize, "BZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Bermuda, "BM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Bolivia, "BO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Bosnia, "BA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Botswana, "BW"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Brazil, "BR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Brunei, "BN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Bulgaria, "BG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Burundi, "BI"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Cambodia, "KH"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Cameroon, "CM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Canada, "CA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Cape_Verde, "CV"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Central_African_Republic, "CF"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Chad, "TD"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Chile, "CL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_China, "CN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Colombia, "CO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Congo, "CG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Costa_Rica, "CR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Ivory_Coast, "CI"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Croatia, "HR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Cuba, "CU"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Curacao, "CW"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Cyprus, "CY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Czech_Republic, "CZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Denmark, "DK"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Djibouti, "DJ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Dominican_Republic, "DO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Ecuador, "EC"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Egypt, "EG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_El_Salvador, "SV"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_England, "EN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Estonia, "EE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Ethiopia, "ET"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Fiji, "FJ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Finland, "FI"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_France, "FR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Gabon, "GA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Gambia, "GM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Georgia, "GE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Germany, "DE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Ghana, "GH"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Greece, "GR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Greenland, "GL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Grenada, "GD"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Guam, "GU"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Guatemala, "GT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Guinea, "GN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Guyana, "GY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Haiti, "HT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Honduras, "HN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Hong_Kong, "HK"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Hungary, "HU"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Iceland, "IS"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_India, "IN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Indonesia, "ID"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Iran, "IR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Iraq, "IQ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Ireland, "IE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Israel, "IL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Italy, "IT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Jamaica, "JM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Japan, "JP"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Jordan, "JO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Kazakhstan, "KZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Kenya, "KE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_North_Korea, "KP"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_South_Korea, "KR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Kuwait, "KW"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Kyrgyzstan, "KG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Laos, "LA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Latvia, "LV"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Lebanon, "LB"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Lesotho, "LS"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Liberia, "LR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Libya, "LY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Liechtenstein, "LI"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Lithuania, "LT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Luxembourg, "LU"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Macedonia, "MK"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Madagascar, "MG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Malaysia, "MY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Mali, "ML"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Malta, "MT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Mauritania, "MR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Mauritius, "MU"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Mexico, "MX"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Micronesia, "FM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Moldova, "MD"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Monaco, "MC"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Mongolia, "MN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Montenegro, "ME"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Morocco, "MA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Mozambique, "MZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Myanmar, "MM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Namibia, "NA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Nepal, "NP"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Netherlands, "NL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_New_Zealand, "NZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Nicaragua, "NI"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Niger, "NE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Nigeria, "NG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Norway, "NO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Oman, "OM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Pakistan, "PK"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Palestine, "PS"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Panama, "PA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Papua_New_Guinea, "PG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Paraguay, "PY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Peru, "PE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Philippines, "PH"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Poland, "PL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Portugal, "PT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Puerto_Rico, "PR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Qatar, "QA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Romania, "RO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Russian_Federation, "RU"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Rwanda, "RW"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Samoa, "WS"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Saudi_Arabia, "SA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Scotland, "SCT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Senegal, "SN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Serbia, "RS"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Sierra_Leone, "SL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Singapore, "SG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Slovakia, "SK"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Slovenia, "SI"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Somalia, "SO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_South_Africa, "ZA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Spain, "ES"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Sri_Lanka, "LK"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Sudan, "SD"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Swaziland, "SZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Sweden, "SE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Switzerland, "CH"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Syria, "SY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Taiwan, "TW"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Tajikistan, "TJ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Tanzania, "TZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Thailand, "TH"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Tonga, "TO"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Trinidad_and_Tobago, "TT"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Tunisia, "TN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Turkey, "TR"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Turkmenistan, "TM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Uganda, "UG"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Ukraine, "UA"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_United_Arab_Emirates, "AE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_United_Kingdom, "GB"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_United_States, "US"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Uruguay, "UY"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Uzbekistan, "UZ"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Venezuela, "VE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Vietnam, "VN"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Wales, "WAL"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Yemen, "YE"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Zambia, "ZM"));
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Zimbabwe, "ZW"));
        // Last entry: out-of-range indices in GetValue and clamped player settings fall back to
        // it, and GetRandomCountry never picks it.
        codes.Add(new KeyValuePair<string, string>(ScriptLocalization.Country_Pride, "Pride"));
    }

    /// <summary>
    /// Reads the saved country setting, or its default when none is stored, and clamps it into
    /// 0..Count-1 before indexing. For example, a stored 200 becomes 175 and returns "Pride", and a
    /// stored -3 becomes 0 and returns "AF". The indexer target CountryCodes.Codes is evaluated
    /// before its argument, so reading codes.Count inside the argument sees the built list rather
    /// than an empty one.
    /// </summary>
    public static string GetPlayerCountry()
    {
        return CountryCodes.Codes[Mathf.Clamp(SaveGame.GetInt(SaveConstants.SETTINGS_COUNTRY, SettingsDefaultValues.COUNTRY), 0, codes.Count - 1)].Value;
    }

    /// <summary>
    /// Uses the same saved value and clamp as GetPlayerCountry but returns the position instead of
    /// the code, so GetValue(GetPlayerCountryIndex()) gives the same result as GetPlayerCountry().
    /// The Count here is read through Codes, which builds the list first if needed, so the upper
    /// bound is never -1.
    /// </summary>
    public static int GetPlayerCountryIndex()
    {
        return Mathf.Clamp(SaveGame.GetInt(SaveConstants.SETTINGS_COUNTRY, SettingsDefaultValues.COUNTRY), 0, CountryCodes.Codes.Count - 1);
    }
}
