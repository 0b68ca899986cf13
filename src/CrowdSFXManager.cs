/*
 * On construction, builds one Crowd sound for every object tagged Crowd. Hits are routed to each
 * crowd whose stored position equals the hit object's position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CrowdSFXManager
{
    private List<Crowd> CrowdList;

    public CrowdSFXManager()
    {
        CrowdList = new List<Crowd>();

        GameObject[] crowdParents = GameObject.FindGameObjectsWithTag("Crowd");
        foreach (GameObject go in crowdParents)
        {
            CrowdList.Add(new Crowd(go.transform, ChooseRandomAudioClip()));
        }
    }

    public void OnCrowdHit(Transform parentCrowdObject)
    {
        bool found = false;
        foreach (Crowd c in CrowdList)
        {
            // Matching is by exact position, so every crowd at that position reacts, and a crowd
            // object moved after construction is no longer found.
            if (c.Position == parentCrowdObject.position && parentCrowdObject.CompareTag("Crowd"))
            {
                c.OnHit();
                found = true;
            }
        }

        if (!found) { Debug.LogWarning("Warning: couldn't find the parent Crowd object"); }
    }

    private AudioClip ChooseRandomAudioClip()
    {
        // Integer Range excludes the max, so val is 1 to 4.
        int val = UnityEngine.Random.Range(1, 5);
        string resourcePath = "crowd" + val;

        // special case for long beach
        if (GameModeManager.GetRallyDataCurrentGameMode().CurrentArea.ToString() == "LONG_BEACH")
        {
            int percentChanceToUse = UnityEngine.Random.Range(1, 5);
            // A roll of 1 or 2 out of 1 to 4 picks the alternate clip half the time.
            if (percentChanceToUse <= 2)
            {
                resourcePath = "crowd_oy";
            }
        }

        AudioClip c = Resources.Load("Prefabs/Audio/SFX/" + resourcePath) as AudioClip;
        if (c) { return c; }
        else
        {
            throw new Exception("bad crowd sfx audio clip");
        }
    }
}
