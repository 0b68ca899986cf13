// Stand-in for the store platform's online services: leaderboards, stats and the signed-in user, kept in a file under persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace StorePlatform
{
    public class StoreEntry
    {
        public string UserId;
        public string UserName;
        public int Rank;
        public int Score;
        public int[] Details;
    }

    /// <summary>
    /// Boards keep each user's best (lowest) score with its details; ranks count from 1, ties keep
    /// the earlier upload ahead. Int and float stats add up. One local user, named after the account.
    /// </summary>
    public class StoreServices
    {
        public string UserId = "local";
        public string UserName = Environment.UserName;
        public Dictionary<string, List<StoreEntry>> Boards = new Dictionary<string, List<StoreEntry>>();
        public Dictionary<string, int> IntStats = new Dictionary<string, int>();
        public Dictionary<string, float> FloatStats = new Dictionary<string, float>();

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "StorePlatform.json"); }
        }

        public static StoreServices Load()
        {
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<StoreServices>(File.ReadAllText(FilePath)) : new StoreServices();
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(this));
        }

        /// <summary>
        /// Returns true when the score is the user's new best on that board.
        /// </summary>
        public bool UploadScore(string board, string userId, string userName, int score, int[] details)
        {
            List<StoreEntry> entries;
            if (!Boards.TryGetValue(board, out entries))
            {
                Boards[board] = entries = new List<StoreEntry>();
            }
            StoreEntry old = entries.Find(e => e.UserId == userId);
            if (old != null && old.Score <= score)
            {
                return false;
            }
            entries.Remove(old);
            int at = entries.FindIndex(e => e.Score > score);
            entries.Insert(at < 0 ? entries.Count : at, new StoreEntry { UserId = userId, UserName = userName, Score = score, Details = details });
            Save();
            return true;
        }

        /// <summary>
        /// The entries ranked first to last (counting from 1) that exist.
        /// </summary>
        public StoreEntry[] GetEntries(string board, int first, int last)
        {
            List<StoreEntry> entries;
            if (!Boards.TryGetValue(board, out entries))
            {
                return new StoreEntry[0];
            }
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].Rank = i + 1;
            }
            first = Math.Max(first, 1);
            return entries.Skip(first - 1).Take(Math.Max(0, last - first + 1)).ToArray();
        }

        /// <summary>
        /// The user's rank, or 0 when the user has no entry on the board.
        /// </summary>
        public int GetRank(string board, string userId)
        {
            List<StoreEntry> entries;
            return Boards.TryGetValue(board, out entries) ? entries.FindIndex(e => e.UserId == userId) + 1 : 0;
        }

        public StoreEntry[] GetEntriesAroundUser(string board, string userId, int before, int after)
        {
            int rank = GetRank(board, userId);
            return rank == 0 ? new StoreEntry[0] : GetEntries(board, rank - before, rank + after);
        }

        public int CountEntries(string board)
        {
            List<StoreEntry> entries;
            return Boards.TryGetValue(board, out entries) ? entries.Count : 0;
        }

        public void IncrementStat(string stat, int valueAdd)
        {
            int value;
            IntStats.TryGetValue(stat, out value);
            IntStats[stat] = value + valueAdd;
            Save();
        }

        public void IncrementStat(string stat, float valueAdd)
        {
            float value;
            FloatStats.TryGetValue(stat, out value);
            FloatStats[stat] = value + valueAdd;
            Save();
        }

        public int GetIntStat(string stat)
        {
            int value;
            IntStats.TryGetValue(stat, out value);
            return value;
        }
    }
}
