/*
 * Enumerates time-of-day and weather conditions, with COUNT after the last.
 */
using UnityEngine;

public class ConditionTypes {

	public enum Weather {
		None,

		Morning,
		Afternoon,
		Sunset,
		Night,

		Fog,
		Rain,
		Snow,
		COUNT
	};
}
