/*
 * Static helpers that decide, from a collided object's tag, which impact sound to play, whether to
 * ignore damage and whether to show crash effects. OnImpact plays a tag-specific clip with volume
 * scaled by impact speed. Crowd hits also notify the crowd manager. Sounds play at the player
 * object's position, attached to its transform.
 */
using UnityEngine;

public class CollisionSoundEffects
{
	/// <summary>
	/// Returns true for every listed tag except Jump_SFX, which plays a sound but returns false.
	/// Dull_Thud_SFX keeps the initial true. Unknown tags play nothing and return false.
	/// </summary>
	public static bool OnImpact(float velocityMagnitude, string ObjectTag, Transform ObjectTransform)
	{
		bool result = true;
		switch (ObjectTag)
		{
		case "Wood_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Wood_Snap, velocityMagnitude);
			result = true;
			break;
		case "Jump_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Tire_Hit, velocityMagnitude);
			result = false;
			break;
		case "Tirewall_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Tire_Hit, velocityMagnitude);
			result = true;
			break;
		case "Hay_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Haybale_Hit, velocityMagnitude);
			result = true;
			break;
		case "Metal_Ping_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Metal_Ping, velocityMagnitude);
			result = true;
			break;
		case "Metal_Clang_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Metal_Clang, velocityMagnitude);
			result = true;
			break;
		case "Dull_Thud_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Tire_Hit, velocityMagnitude);
			break;
		case "Cone_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Tire_Hit, velocityMagnitude);
			result = true;
			break;
		case "Crowd_SFX":
			// The 1.3 boost is applied before clamping. For example, at speed 20 the volume is
			// 26/30 ≈ 0.87 instead of 0.67.
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Crowd, velocityMagnitude * 1.3f);
			result = true;
			// Passes the hit object's parent, so ObjectTransform must be non-null for crowd tags.
			GameEntryPoint.EventManager.crowdSFXManager.OnCrowdHit(ObjectTransform.parent);
			break;
		case "SnowPlowGuide_SFX":
			PlaySoundWithVolumeFactor(AudioItemIDConstants.SFX_Snowplow_Post_Hit, velocityMagnitude);
			result = true;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	/// <summary>
	/// True for the listed sound tags and "Road". Jump_SFX and unrecognised tags return false.
	/// </summary>
	public static bool CheckIfShouldIgnoreDamage(string ObjectTag)
	{
		bool result = true;
		switch (ObjectTag)
		{
		case "Wood_SFX":
		case "Tirewall_SFX":
		case "Hay_SFX":
		case "Metal_Ping_SFX":
		case "Metal_Clang_SFX":
		case "Dull_Thud_SFX":
		case "Cone_SFX":
		case "Crowd_SFX":
		case "SnowPlowGuide_SFX":
		case "Road":
			result = true;
			break;
		case "Jump_SFX":
			result = false;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	/// <summary>
	/// False only for tire walls, cones, crowds and snowplow guides. Every other tag, unknown ones
	/// included, returns true.
	/// </summary>
	public static bool CheckIfShowCrashEffects(string ObjectTag)
	{
		bool result = true;
		switch (ObjectTag)
		{
		case "Tirewall_SFX":
		case "Cone_SFX":
		case "Crowd_SFX":
		case "SnowPlowGuide_SFX":
			result = false;
			break;
		case "Wood_SFX":
		case "Jump_SFX":
		case "Hay_SFX":
		case "Metal_Ping_SFX":
		case "Metal_Clang_SFX":
		case "Dull_Thud_SFX":
		case "Road":
			result = true;
			break;
		default:
			result = true;
			break;
		}
		return result;
	}

	/// <summary>
	/// The first argument is an audio item ID, not a tag. Speeds of 3 or less are silent. Otherwise
	/// the volume is speed/30 clamped to 1: 15 gives 0.5, and 30 or more gives full volume.
	/// </summary>
	private static void PlaySoundWithVolumeFactor(string ObjectTag, float velocityMagnitude)
	{
		if (velocityMagnitude > 3f)
		{
			float volumeStrength = Mathf.Clamp(velocityMagnitude / 30f, 0f, 1f);
			PlaySound(ObjectTag, volumeStrength);
		}
	}

	/// <summary>
	/// Plays at the player object's position with the player's transform as the parent. Both
	/// trailing arguments are passed as 0.
	/// </summary>
	private static void PlaySound(string AudioItemIDConstant, float volumeStrength = 1f)
	{
		AudioController.Play(AudioItemIDConstant, GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position, GameEntryPoint.EventManager.playerManager.PlayerObject.transform, volumeStrength, 0f, 0f);
	}
}
