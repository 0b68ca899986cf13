/*
 * Tracks collectable pickups as integer flags in SaveGame and counts them per type and area.
 * SetCollectable writes a key, runs the completion check, saves, and then raises the static
 * onCollectableChange event. The event's type, area and index are parsed back out of the key
 * string by matching enum names and digits, so the key text is the only link between a pickup and
 * its category.
 */
using UnityEngine;

/// <summary>
/// Collectable progress lives in SaveGame under keys of the form "FREEROAM_{area}_{type}_{index}"
/// (without "_{index}" for a type of one item, as CollectableControl writes it).
/// Values are summed against the type count, so each key should hold 0 or 1. For example, 5 tapes
/// with 1 each gives 5.
/// </summary>
public class CollectableManager
{
	public enum Collectables
	{
		VAN,
		TAPE,
		RALLY,
		VIEW
	}

	/// <summary>
	/// Static event shared by all instances; handlers get the type, area and index parsed from the
	/// key.
	/// </summary>
	public delegate void OnCollectableChange(Collectables type, AreaManager.Areas area, int index);
	public static event OnCollectableChange onCollectableChange;

	public static int VAN_COUNT = 1;
	public static int TAPE_COUNT = 5;
	public static int RALLY_COUNT = 5;
	public static int VIEW_COUNT = 5;

	public void Init()
	{

	}

	public void SetCollectable(string key, int value)
	{
		SaveGame.SetInt(key, value);
		CheckForUnlockEvent(key);
		SaveGame.Save();

		// Listeners are notified only after the value has been written and SaveGame.Save has run.
		if(onCollectableChange != null)
			onCollectableChange(GetTypeFromKey(key), GetAreaFromKey(key), GetIndexFromKey(key));
	}

	public int GetCollectableUnlocked(string key)
	{
		return SaveGame.GetInt(key, 0);
	}

	public int GetTotalUnlocksOfTypeInArea(Collectables type, AreaManager.Areas area)
	{
		int total = GetTypeTotal(type);
		int unlocks = 0;
		for (int i = 0; i < total; i++)
		{
			// Builds the same key shape for every index, e.g. TAPE in JAPAN at index 2 gives
			// "FREEROAM_JAPAN_TAPE_2", while VAN (total 1) gives just "FREEROAM_JAPAN_VAN".
			string key = string.Format("FREEROAM_{0}_{1}", area, type) + (total > 1 ? string.Format("_{0}", i) : "");
			unlocks += GetCollectableUnlocked(key);
		}
		return unlocks;
	}

	public int GetTypeTotal(Collectables type)
	{
		switch (type)
		{
			case Collectables.VAN: return VAN_COUNT; 
			case Collectables.TAPE: return TAPE_COUNT; 
			case Collectables.RALLY: return RALLY_COUNT; 
			case Collectables.VIEW: return VIEW_COUNT; 
			// An unknown type returns -1, so the counting loops in both callers run zero times.
			default: Debug.LogError(string.Format("Couldn't find type: {0}", type)); return -1;
		}
	}

	public bool AreAllCollectablesOfTypeCollected(AreaManager.Areas area, Collectables type)
	{
		int total = GetTypeTotal(type);
		int sum = 0;
		for (int i = 0; i < total; i++)
		{
			string key = string.Format("FREEROAM_{0}_{1}", area, type) + (total > 1 ? string.Format("_{0}", i) : "");
			sum += SaveGame.GetInt(key, 0);
		}

		// With a total of -1 the sum stays 0, so this returns false.
		return (sum == total);
	}

	void CheckForUnlockEvent(string key)
	{
		AreaManager.Areas area = GetAreaFromKey(key);
		Collectables type = GetTypeFromKey(key);

		switch (type)
		{
			case Collectables.TAPE:
			case Collectables.RALLY:
			case Collectables.VIEW:
				AreAllCollectablesOfTypeCollected(area, type);
				break;
		}
	}

	AreaManager.Areas GetAreaFromKey(string key)
	{

		// Returns the first area whose name occurs anywhere in the key; if none does, it logs an
		// error and falls back to FINLAND.
		foreach (AreaManager.Areas area in System.Enum.GetValues(typeof(AreaManager.Areas)))
		{
			if (key.Contains(area.ToString()))
			{
				return area;
			}
		}

		Debug.LogError("Couldn't find area in collectables key: " + key);
		return AreaManager.Areas.FINLAND;
	}

	Collectables GetTypeFromKey(string key)
	{

		foreach (Collectables type in System.Enum.GetValues(typeof(Collectables)))
		{
			if (key.Contains(type.ToString()))
			{
				return type;
			}
		}

		Debug.LogError("Couldn't find collectable type in key: " + key);
		return Collectables.TAPE;
	}


	/// <summary>
	/// Joins every digit in the key, so "FREEROAM_NORWAY_TAPE_3" gives 3 and "FREEROAM_NORWAY_VAN"
	/// gives -1.
	/// </summary>
	int GetIndexFromKey(string key)
	{
		string numStr = string.Empty;
		int index = -1;

		for (int i = 0; i < key.Length; i++)
			if (char.IsDigit(key[i]))
				numStr += key[i].ToString();

		if (numStr.Length > 0)
			index = int.Parse(numStr);

		return index;
	}
}
