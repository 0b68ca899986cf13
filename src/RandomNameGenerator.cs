/*
 * Makes random capitalized surnames by joining one or two entries from lastNameSyllables and
 * appending one suffix. The word lists are static and fixed. UnityEngine.Random supplies every
 * pick, so results follow Unity's global random state.
 */
using System.Collections.Generic;
using UnityEngine;


public static class RandomNameGenerator
{
    private static List<string> firstNameSyllables = new List<string>(new string[] {"mel", "fay", "che", "bra", "Haav", "Heis",
                                                                                 "izen", "co", "an", "dil", "lin", "bry",
                                                                                 "an", "lin", "jin", "es", "jay"
                                                                                });
    private static List<string> lastNameSyllables = new List<string>(new string[] {"malo", "mäk", "lah", "märk", "haäv", "heis",
                                                                                 "reij", "liik", "sim", "heikk", "juss", "venä",
                                                                                 "lind", "sibel", "viit", "kuopp", "hyvö", "karlss",
                                                                                 "esk", "alto"
                                                                                });
    private static List<string> lastNameSuffixes = new List<string>(new string[] {"nen", "ola", "ila", "mi", "pää", "tilä", "ilä", "jas",
                                                                                 "ti", "ki", "stö", "ola", "hto", "säari", "pää",
                                                                                 "elä", "ilä", "sio", "io", "ö"
                                                                                });

    public static string CreateNewName() {
        string name = "";
        // The int overload excludes the upper bound, so this gives 1 or 2 syllables, and the same
        // syllable can repeat.
        int numberOfSyllables = Random.Range(1, 3);
        for (int i = 0; i < numberOfSyllables; i++)
            name += lastNameSyllables[Random.Range(0, lastNameSyllables.Count)];
        // Every syllable entry is non-empty, so name has at least one character here. Only its
        // first letter is uppercased, before the suffix is added. Example: "sim" then "lind" gives
        // "Simlind".
        string firstLetter = name.Substring(0, 1);
        name = name.Remove(0, 1);
        name = firstLetter.ToUpper() + name;
        // Continuing the example, the suffix "ola" gives "Simlindola". "ola", "pää" and "ilä"
        // appear twice in the suffix list, so each is picked twice as often as the others.
        name += lastNameSuffixes[Random.Range(0, lastNameSuffixes.Count)];
        return name;
    }

}
