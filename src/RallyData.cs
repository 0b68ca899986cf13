/*
 * Holds one rally's serializable state: the stage count, the current stage index, the area, the
 * list of stages and a flag for the end-of-rally animation. The constructor and ResetRallyData
 * both go through ReInit, which leaves StageList empty while StageCount is 1, so SetStageCount
 * must run before stages are read or written. SetStage and SetWeatherForStage only touch indices
 * that already exist. Stage advancing stops at the last entry, and the repair check passes on
 * even, non-zero stage indices.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class RallyData
{
	public int StageCount;
	public int CurrentStageIndex;
	public AreaManager.Areas CurrentArea;
	public List<Stage> StageList;

	public bool PlayRallyOverAnimation;

	public static int NUM_AI_DRIVERS = 10;

	public RallyData()
	{
		ReInit();
	}

	void ReInit()
	{
		PlayRallyOverAnimation = false;
		StageCount = 1;
		// The constructor argument only sets capacity; Count stays 0 until SetStageCount adds
		// stages.
		StageList = new List<Stage>(StageCount);
		CurrentArea = AreaManager.Areas.FINLAND;
		CurrentStageIndex = 0;
	}

	public void SetArea(int index)
    {
		CurrentArea = (AreaManager.Areas)index;
    }

	public void SetStage(int index, Stage stage)
    {
		// Out-of-range indices are ignored without error, unlike SetWeatherForStage, which throws;
		// e.g. with 3 stages, index 3 fails 2 >= 3 and nothing changes.
		if(StageList.Count-1 >= index)
        {
			StageList[index] = stage;
        }
    }

	public void SetStageCount(int count)
    {
		StageCount = count;
		// Clearing first discards every existing Stage and any weather set on it; a count of 0 or
		// less leaves the list empty.
		StageList.Clear();
		for (int i = 0; i < StageCount; i++)
		{
			StageList.Add(new Stage());
		}
	}

    public void SetWeatherForStage(int StageIndex, ConditionTypes.Weather weather)
    {
		if(StageIndex <= StageList.Count-1)
        {
			StageList[StageIndex].Weather = weather;
		}
		else
        {
			throw new System.Exception("Stage count is greater than the # of stages in Stagelist");
        }
    }

	/// <summary>
	/// Returns the current Stage if it exists in Stagelist, null otherwise
	/// </summary>
	/// <returns> Current Stage </returns>
    public Stage GetCurrentStage()
    {
		// Only an empty list returns null; CurrentStageIndex is used as is, and
		// IncrementCurrentStageIndex keeps it below Count.
		if (StageList.Count > 0)
		{
			return StageList[CurrentStageIndex];
		}
		else
		{
			Debug.Log("No Stage data here for Rally Data. Need to make some placeholder stuff!!!!");
			return null;
		}
	}

	public void SetLeaderboardStrings()
    {
		foreach(Stage s in StageList)
        {
			s.LeaderboardString = LeaderboardStringBuilder.BuildLeaderboardString(s.Area, s.LeaderboardStagePrefixString, s.IsForwardStage, s.Weather, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar, GameModeManager.GetSeasonDataCurrentGameMode().CarClass);
        }
    }

	public void ResetRallyData()
    {
		Debug.Log("ResetRallyData");
		ReInit();
    }

	/// <summary>
	/// Increments Stage Index if not on the last stage
	/// </summary>
	public void IncrementCurrentStageIndex()
    {
		// With 3 stages the index stops at 2, so a call on the last stage changes nothing.
		if(CurrentStageIndex < StageList.Count-1)
        {
			CurrentStageIndex++;
        }
    }

	public void SetRallyComplete()
    {
		Debug.Log("Rally Complete, animation will play in the Main Menu");
		PlayRallyOverAnimation = true;
	}

	public bool CheckDisplayEndOfRallyAnimation()
    {
		if(PlayRallyOverAnimation)
        {
			return true;
        }
		return false;
    }

	public bool DoRepairsOnCurrentStage()
    {
		// Repairs need both a car that reports needing repairs and a qualifying stage index.
		if(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.isNeedingRepairs())
        {
			if(DoRepairsOnCurrentStage(CurrentStageIndex))
            {
				return true;
            }
        }
		return false;
    }

	public bool DoRepairsOnCurrentStage(int stageIndex)
    {
		// True for indices 2, 4, 6 and so on; index 0 and odd indices give false.
		if(stageIndex % 2 == 0 && stageIndex != 0)
        {
			return true;
        }
		return false;
    }
}
