/*
 * Deals stage indexes from 0 to AreaManager.NUM_STAGES_PER_LOCATION - 1 in random order without
 * repeats, like drawing from a bag: each pick removes its index and an empty bag is refilled, so
 * no index comes back until all have been dealt.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomButtonEvents_stageutility : MonoBehaviour
{
    private List<int> AllStagesInLocation = null;

    public void Init()
    {
        RefillStages();
    }

    public int GetRandomNonRepeatingStageIndex()
    {
        if (AllStagesInLocation == null)
            RefillStages();

        return PickIndex();
    }

    private int PickIndex()
    {
        if (AllStagesInLocation.Count <= 0)
            RefillStages();

        // The int overload of Random.Range excludes the maximum, so any position from 0 to Count -
        // 1 can be drawn.
        int index = UnityEngine.Random.Range(0, AllStagesInLocation.Count);

        int indexValue = AllStagesInLocation[index];
        AllStagesInLocation.RemoveAt(index);
        return indexValue;
    }

    private void RefillStages()
    {
        AllStagesInLocation = new List<int>();

        for (int i = 0; i < AreaManager.NUM_STAGES_PER_LOCATION; i++)
        {
            AllStagesInLocation.Add(i);
        }
    }
}
