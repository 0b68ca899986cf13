/*
 * Builds fixed tables of damage events from localized strings, each paired with a severity, and
 * hands out random mechanical ones. Init fills the shared static lists. It must run before
 * GetRandomMechanical, which would otherwise index a null list and throw NullReferenceException.
 * Calling Init again replaces the lists with fresh ones.
 */
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;

public class DamageEvents
{
	#region Instance Classes

	/// <summary>
	/// One table entry: the display text plus its severity, both set through the constructor.
	/// </summary>
	public class DamageEvent
	{
		public DamageLevel damageLevel;
		public string name;

		public DamageEvent(string name, DamageLevel damageLevel)
		{
			this.name = name;
			this.damageLevel = damageLevel;
		}
	}

	/// <summary>
	/// Declaration order gives NONE to HEAVY the values 0 to 3, so any comparison or cast relies on
	/// this order.
	/// </summary>
	public enum DamageLevel
	{
		NONE,
		MILD,
		MEDIUM,
		HEAVY
	}

	#endregion

	#region Static Methods

	/// <summary>
	/// Null until Init assigns it.
	/// </summary>
	private static List<DamageEvent> mechanicalEvents;
	private static List<DamageEvent> terminalEvents;
	private static List<DamageEvent> punctureEvents;

	/// <summary>
	/// The localized text is read once here and stored in each event. Text shown later therefore
	/// comes from the language in effect when Init last ran.
	/// </summary>
	public static void Init()
	{
		mechanicalEvents = new List<DamageEvent>();
		terminalEvents = new List<DamageEvent>();
		punctureEvents = new List<DamageEvent>();
		// Mechanical table: damage_1 to damage_9 are NONE, 10 to 13 MILD, 14 to 22 MEDIUM and 23
		// to 33 HEAVY, 33 entries in all. Adding or moving lines changes the odds in
		// GetRandomMechanical.
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_1, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_2, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_3, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_4, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_5, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_6, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_7, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_8, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_9, DamageLevel.NONE));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_10, DamageLevel.MILD));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_11, DamageLevel.MILD));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_12, DamageLevel.MILD));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_13, DamageLevel.MILD));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_14, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_15, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_16, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_17, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_18, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_19, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_20, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_21, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_22, DamageLevel.MEDIUM));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_23, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_24, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_25, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_26, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_27, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_28, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_29, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_30, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_31, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_32, DamageLevel.HEAVY));
		mechanicalEvents.Add(new DamageEvent(ScriptLocalization.damage_33, DamageLevel.HEAVY));

		// All three puncture entries carry DamageLevel.NONE.
		punctureEvents.Add(new DamageEvent(ScriptLocalization.damage_34, DamageLevel.NONE));
		punctureEvents.Add(new DamageEvent(ScriptLocalization.damage_35, DamageLevel.NONE));
		punctureEvents.Add(new DamageEvent(ScriptLocalization.damage_36, DamageLevel.NONE));
	}

	public static DamageEvent GetRandomMechanical()
	{
		// The int overload of Random.Range excludes the upper bound, so the index runs from 0 to
		// Count - 1 and each entry is equally likely. With Init's 33 entries, HEAVY comes up 11
		// times in 33 (one in three) and NONE 9 in 33.
		return mechanicalEvents[Random.Range(0, mechanicalEvents.Count)];
	}

	#endregion
}
