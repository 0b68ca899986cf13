/*
 * Marks a lesson area in the rally school and finds its player spawn point, a child named
 * SpawnPosition, on first use and caches it.
 */
using UnityEngine;

public class RallySchoolLesson : MonoBehaviour
{
	public LessonType lessonType;
	[HideInInspector]
	private Transform spawnPosition;
	[HideInInspector]
	public Transform SpawnPosition
	{
		get
		{
			if(spawnPosition == null)
			{
				spawnPosition = transform.Find("SpawnPosition").GetComponent<Transform>();
			}
			return spawnPosition;
		}
		set { }
	}

	/// <summary>
	/// The scene manager casts a saved int to this enum, so reordering the members changes which
	/// lesson a save resumes.
	/// </summary>
	public enum LessonType
	{
		Throttle_Control,
		Weight_Transfer,
		Braking,
		Handbrake,
		Slalom,
		RacingLine,
		PracticeStage,
		RallyEvent
	}
}
