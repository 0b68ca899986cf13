/*
 * Loads a JSON resource of baseline leaderboard entries into a dictionary from name to integer,
 * and answers lookups by name after dividing the stored integer by 1000. The dictionary is built
 * on first access through LeaderboardTimeDict, and calling LoadTimes again rebuilds it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BaselineLeaderboardTimes
{
    [System.Serializable]
    public class LeaderboardTimes
    {
        public BaselineLeaderboardTime[] leaderboardTimes;
    }
    [System.Serializable]
    public class BaselineLeaderboardTime
    {
        public float mean;
        public string name;
        public int top;
    }

    const string filePath = "Data/BaselineTimes/top-times";
    static Dictionary<string, int> leaderboardTimeDict;
    public static Dictionary<string,int> LeaderboardTimeDict
    {
        get
        {
            if(leaderboardTimeDict == null)
            {
                LoadTimes();
            }
            return leaderboardTimeDict;
        }
        set
        {
        }
    }

    public static void LoadTimes()
    {
        Debug.Log("Loading Baseline Times");
        leaderboardTimeDict = new Dictionary<string, int>();
        string jsonText = (Resources.Load(filePath) as TextAsset).text;
        LeaderboardTimes value = JsonConvert.DeserializeObject<LeaderboardTimes>(jsonText);
        foreach (BaselineLeaderboardTime lbTime in value.leaderboardTimes)
        {
            // An entry whose top is 0 is stored as 400000, so GetTime returns 400.0 for it.
            if(lbTime.top == 0)
            {
                lbTime.top = 400000;
            }
            // Dictionary.Add throws on a repeated name, so each name in the resource must be
            // unique.
            leaderboardTimeDict.Add(lbTime.name, lbTime.top);
        }
    }

    //we are storing the leaderboard time here as normal integers, so need to divide by 1000
    static public float GetTime(string LeaderboardStringKey)
    {
        // This reads through the property, so the first lookup triggers loading. An unknown key
        // throws rather than returning a default. Example: a stored 95432 returns 95.432.
        if (LeaderboardTimeDict.ContainsKey(LeaderboardStringKey))
        {         
            return LeaderboardTimeDict[LeaderboardStringKey] / 1000.0f;//returning in float representation of ms UI format
        } else
        {
            throw new System.Exception("LeaderboardStringKey is not in dictionary: " + LeaderboardStringKey);
        }
    }
}
