/*
 * Gathers every Wing component on the player object and its children into a list, and calls Init
 * on each one once, when the manager is constructed.
 */
using System.Collections.Generic;
using UnityEngine;

public class WingManager
{
    Wing FrontWing;
    Wing RearWing;
    List<Wing> WingList;

    public WingManager(GameObject playerObject)
    {
        WingList = new List<Wing>(playerObject.GetComponentsInChildren<Wing>());

        foreach(Wing wing in WingList)
        {
            wing.Init();
        }
    }

    public void DamageWings()
    {
        
    }

    public void RepairWings()
    {
        
    }
}
