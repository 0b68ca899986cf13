// Stand-in for I2 Localization: the current language and term lookup from the Resources file "I2Languages" (CSV).
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        private static List<string> languageNames;
        private static List<string> languageCodes;
        private static Dictionary<string, string[]> terms;
        /// <summary>
        /// Starts at the first language column here; I2 Localization picks a saved or system
        /// language at startup.
        /// </summary>
        private static int currentIndex;

        public static string CurrentLanguage
        {
            get
            {
                Load();
                return languageNames.Count > 0 ? languageNames[currentIndex] : string.Empty;
            }
        }

        public static string CurrentLanguageCode
        {
            get
            {
                Load();
                return languageCodes.Count > 0 ? languageCodes[currentIndex] : string.Empty;
            }
            // Only the index changes here; I2 Localization also saves the choice and relocalizes
            // the scene's Localize components.
            set
            {
                Load();
                int index = languageCodes.IndexOf(value);
                if (index >= 0)
                {
                    currentIndex = index;
                }
            }
        }

        public static string GetTranslation(string Term)
        {
            Load();
            if (Term != null && terms.TryGetValue(Term, out string[] texts) && currentIndex < texts.Length && texts[currentIndex].Length > 0)
            {
                return texts[currentIndex];
            }
            return Term;
        }

        // Header: Key,Name [code],...; then one row per term with its text in each language.
        private static void Load()
        {
            if (terms != null)
            {
                return;
            }
            languageNames = new List<string>();
            languageCodes = new List<string>();
            terms = new Dictionary<string, string[]>();
            // Read as CSV text here; in I2 Localization, I2Languages in Resources is a language
            // source asset.
            TextAsset asset = Resources.Load<TextAsset>("I2Languages");
            if (asset == null)
            {
                return;
            }
            string[] lines = asset.text.Replace("\r\n", "\n").Split('\n');
            List<string> header = SplitCsvLine(lines[0]);
            for (int i = 1; i < header.Count; i++)
            {
                string column = header[i];
                int open = column.LastIndexOf('[');
                languageNames.Add(open > 0 ? column.Substring(0, open).Trim() : column.Trim());
                languageCodes.Add(open > 0 ? column.Substring(open + 1).TrimEnd(']', ' ') : column.Trim());
            }
            for (int l = 1; l < lines.Length; l++)
            {
                if (lines[l].Length == 0)
                {
                    continue;
                }
                List<string> cells = SplitCsvLine(lines[l]);
                string[] texts = new string[languageNames.Count];
                for (int i = 0; i < texts.Length; i++)
                {
                    texts[i] = i + 1 < cells.Count ? cells[i + 1] : string.Empty;
                }
                terms[cells[0]] = texts;
            }
        }

        private static List<string> SplitCsvLine(string line)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        cell.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        cell.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }
            cells.Add(cell.ToString());
            return cells;
        }
    }
}
