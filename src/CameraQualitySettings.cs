/*
 * Applies the saved graphics preferences to this camera's post-processing, ambient occlusion and
 * volumetric light components, and to Unity's global shadow quality, when the component starts.
 * LoadSettings first runs eight per-option readers. Each reads a PlayerPrefs int. A stored 0 means
 * auto: the reader returns false and leaves that option alone. Any other value returns true, after
 * the option is applied if the value is recognised. The overall quality-level preset then fills in
 * only the options left on auto. SSAO changes are always followed by a per-area, per-weather
 * override of the occlusion fade start.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;

public class CameraQualitySettings : MonoBehaviour
{
	/// <summary>
	/// Stored ints are cast straight to this enum, so the declaration order is the save format: 0
	/// is AUTO, 1 is NONE, and so on up to 5 for HIGHEST.
	/// </summary>
	public enum SSAO_Settings
	{
		SSAO_AUTO,
		SSAO_NONE,
		SSAO_LOW,
		SSAO_MEDIUM,
		SSAO_HIGH,
		SSAO_HIGHEST
	}

	/// <summary>
	/// Cast directly from the stored int: 0 is AUTO, 1 is NONE, and 6 is HIGHEST.
	/// </summary>
	public enum Shadow_Distance_Settings
	{
		SHADOW_DISTANCE_AUTO,
		SHADOW_DISTANCE_NONE,
		SHADOW_DISTANCE_LOWEST,
		SHADOW_DISTANCE_LOW,
		SHADOW_DISTANCE_MEDIUM,
		SHADOW_DISTANCE_HIGH,
		SHADOW_DISTANCE_HIGHEST
	}

	/// <summary>
	/// Cast directly from the stored int. There is no NONE level here, so 1 is LOW and 4 is
	/// HIGHEST.
	/// </summary>
	public enum Shadow_Resolution_Settings
	{
		SHADOW_RESOLUTION_AUTO,
		SHADOW_RESOLUTION_LOW,
		SHADOW_RESOLUTION_MEDIUM,
		SHADOW_RESOLUTION_HIGH,
		SHADOW_RESOLUTION_HIGHEST
	}

	/// <summary>
	/// Cast directly from the stored int: 0 is AUTO, 1 is NONE, and 5 is HIGHEST.
	/// </summary>
	public enum Volumetric_Light_Settings
	{
		VOLUMETRIC_LIGHT_AUTO,
		VOLUMETRIC_LIGHT_NONE,
		VOLUMETRIC_LIGHT_LOW,
		VOLUMETRIC_LIGHT_MEDIUM,
		VOLUMETRIC_LIGHT_HIGH,
		VOLUMETRIC_LIGHT_HIGHEST
	}

	/// <summary>
	/// SetSSAO switches this component and tunes it. Its FadeStart may then be overwritten by
	/// SetAOSettingsForLocation.
	/// </summary>
	public AmplifyOcclusionEffect amplifyOcclusion;

	/// <summary>
	/// Only its antialiasing mode and the FXAA/SMAA sub-settings are changed here.
	/// </summary>
	public PostProcessLayer MainLayer;

	/// <summary>
	/// The profile of this volume holds the Bloom and Grain settings that get toggled.
	/// </summary>
	public PostProcessVolume MainVolume;

	/// <summary>
	/// SetVolumetricLight switches this component and sets its resolution and sample counts.
	/// </summary>
	public HxVolumetricCamera HxVolumetricCamera;

	/// <summary>
	/// Its enabled state is what the distance blur option controls.
	/// </summary>
	public BeautifyEffect.Beautify beautify;

	/// <summary>
	/// LoadSettings is public, so it can also be called again after the preferences change.
	/// </summary>
	private void Start()
	{
		LoadSettings();
	}

	/// <summary>
	/// Scenes with build index 1 or 3 are skipped entirely, so their cameras keep whatever the
	/// scene set up.
	/// </summary>
	public void LoadSettings()
	{
		Scene activeScene = SceneManager.GetActiveScene();
		switch (activeScene.buildIndex)
		{
		case 1:
		case 3:
			break;
		default:
		{
			// The individual readers run before the preset, and each flag records whether that
			// option was set explicitly. The preset below then only touches options whose flag is
			// false.
			bool flag = SetAASettings();
			bool flag2 = SetSSAOSettings();
			bool flag3 = SetBloomSettings();
			bool flag4 = SetDistanceBlurSettings();
			bool flag5 = SetFilmGrainSettings();
			bool flag6 = SetVolumetricLightSettings();
			bool flag7 = SetShadowResolutionSettings();
			bool flag8 = SetShadowDistanceSettings();
			// Quality levels 0 to 4 run from lowest to highest. Any other value only prints a
			// message, so the auto options and the skid mark distance stay as they were.
			int @int = PlayerPrefs.GetInt(SaveConstants.SETTINGS_QUALITY_LEVEL, SettingsDefaultValues.QUALITY_LEVEL);
			switch (@int)
			{
			case 0:
				MonoBehaviour.print("lowest settings");
				if (!flag)
				{
					MainLayer.antialiasingMode = PostProcessLayer.Antialiasing.None;
				}
				if (!flag2)
				{
					SetSSAO(SSAO_Settings.SSAO_NONE);
				}
				if (!flag3)
				{
					SetBloom(false);
				}
				if (!flag4)
				{
					SetDistanceBlur(false);
				}
				if (!flag5)
				{
					SetFilmGrain(false);
				}
				if (!flag6)
				{
					SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_NONE);
				}
				if (!flag7)
				{
					SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_LOW);
				}
				if (!flag8)
				{
					SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_LOWEST);
				}
				// The skid mark distance falls as quality rises: 1.2, 1, 0.75, 0.6, 0.4. Unlike
				// the other options, it is set without any per-option flag.
				SetSkidmarksDistance(1.2f);
				break;
			// Example: the low preset with a stored SSAO value of 3 (MEDIUM). flag2 is true, so
			// SetSSAO(NONE) is skipped and the medium occlusion applied earlier stays.
			case 1:
				MonoBehaviour.print("low settings");
				if (!flag)
				{
					SetFXAA();
				}
				if (!flag2)
				{
					SetSSAO(SSAO_Settings.SSAO_NONE);
				}
				if (!flag3)
				{
					SetBloom(false);
				}
				if (!flag4)
				{
					SetDistanceBlur(false);
				}
				if (!flag5)
				{
					SetFilmGrain(false);
				}
				if (!flag6)
				{
					SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_LOW);
				}
				if (!flag7)
				{
					SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_LOW);
				}
				if (!flag8)
				{
					SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_LOW);
				}
				SetSkidmarksDistance(1f);
				break;
			case 2:
				MonoBehaviour.print("med settings");
				if (!flag)
				{
					SetFXAA();
				}
				if (!flag2)
				{
					SetSSAO(SSAO_Settings.SSAO_NONE);
				}
				if (!flag3)
				{
					SetBloom(true);
				}
				if (!flag4)
				{
					SetDistanceBlur(true);
				}
				if (!flag5)
				{
					SetFilmGrain(true);
				}
				if (!flag6)
				{
					SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_MEDIUM);
				}
				if (!flag7)
				{
					SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_MEDIUM);
				}
				if (!flag8)
				{
					SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_MEDIUM);
				}
				SetSkidmarksDistance(0.75f);
				break;
			// High and highest differ only in skid mark distance and in the volumetric level.
			// SetVolumetricLight configures HIGH and HIGHEST identically.
			case 3:
				MonoBehaviour.print("high settings");
				if (!flag)
				{
					SetSMAA();
				}
				if (!flag2)
				{
					SetSSAO(SSAO_Settings.SSAO_HIGH);
				}
				if (!flag3)
				{
					SetBloom(true);
				}
				if (!flag4)
				{
					SetDistanceBlur(true);
				}
				if (!flag5)
				{
					SetFilmGrain(true);
				}
				if (!flag6)
				{
					SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGH);
				}
				if (!flag7)
				{
					SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGH);
				}
				if (!flag8)
				{
					SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_HIGH);
				}
				SetSkidmarksDistance(0.6f);
				break;
			case 4:
				MonoBehaviour.print("highest settings");
				if (!flag)
				{
					SetSMAA();
				}
				if (!flag2)
				{
					SetSSAO(SSAO_Settings.SSAO_HIGH);
				}
				if (!flag3)
				{
					SetBloom(true);
				}
				if (!flag4)
				{
					SetDistanceBlur(true);
				}
				if (!flag5)
				{
					SetFilmGrain(true);
				}
				if (!flag6)
				{
					SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGHEST);
				}
				if (!flag7)
				{
					SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGH);
				}
				if (!flag8)
				{
					SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_HIGH);
				}
				SetSkidmarksDistance(0.4f);
				break;
			default:
				MonoBehaviour.print("unknown quality setting");
				break;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Reaches the player's car through the global event manager. If skidmarks is not assigned yet,
	/// only a warning is logged and the distance is lost for this call.
	/// </summary>
	private void SetSkidmarksDistance(float value)
	{
		if (GameEntryPoint.EventManager.playerManager.carDynamics.skidmarks != null)
		{
			GameEntryPoint.EventManager.playerManager.carDynamics.skidmarks.SetSkidmarkDistance(value);
		}
		else
		{
			Debug.LogWarning("skidmarks not assigned to CarDynamics yet");
		}
	}

	/// <summary>
	/// A stored 0 is auto and returns false, 1 turns the blur off and 2 turns it on. An
	/// unrecognised value logs an error but still returns true, so the preset won't set this option
	/// either.
	/// </summary>
	private bool SetDistanceBlurSettings()
	{
		int @int = PlayerPrefs.GetInt(SaveConstants.SETTINGS_DISTANCE_BLUR, SettingsDefaultValues.DISTANCEBLUR);
		switch (@int)
		{
		case 0:
			return false;
		case 1:
			SetDistanceBlur(false);
			break;
		case 2:
			SetDistanceBlur(true);
			break;
		default:
			Debug.LogError("unknown Distance Blur setting");
			break;
		}
		return true;
	}

	/// <summary>
	/// Night weather forces the Beautify effect off whatever on says. This needs a current game
	/// mode and stage to exist.
	/// </summary>
	private void SetDistanceBlur(bool on)
	{
		if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Night)
		{
			beautify.enabled = false;
		}
		else
		{
			beautify.enabled = on;
		}
	}

	/// <summary>
	/// Uses the same 0 auto / 1 off / 2 on scheme as distance blur.
	/// </summary>
	private bool SetFilmGrainSettings()
	{
		int @int = PlayerPrefs.GetInt(SaveConstants.SETTINGS_FILM_GRAIN, SettingsDefaultValues.FILMGRAIN);
		switch (@int)
		{
		case 0:
			return false;
		case 1:
			SetFilmGrain(false);
			break;
		case 2:
			SetFilmGrain(true);
			break;
		default:
			Debug.LogError("unknown Distance Blur setting");
			break;
		}
		return true;
	}

	/// <summary>
	/// Toggles the Grain effect's enabled parameter in the main volume's profile.
	/// </summary>
	private void SetFilmGrain(bool on)
	{
		Grain setting = MainVolume.profile.GetSetting<Grain>();
		setting.enabled.value = on;
	}

	/// <summary>
	/// FXAA in fast mode, keeping the alpha channel.
	/// </summary>
	private void SetFXAA()
	{
		MainLayer.antialiasingMode = PostProcessLayer.Antialiasing.FastApproximateAntialiasing;
		MainLayer.fastApproximateAntialiasing.fastMode = true;
		MainLayer.fastApproximateAntialiasing.keepAlpha = true;
	}

	/// <summary>
	/// SMAA is fixed at medium quality.
	/// </summary>
	private void SetSMAA()
	{
		MainLayer.antialiasingMode = PostProcessLayer.Antialiasing.SubpixelMorphologicalAntialiasing;
		MainLayer.subpixelMorphologicalAntialiasing.quality = SubpixelMorphologicalAntialiasing.Quality.Medium;
	}

	/// <summary>
	/// Only reached when the AA preference is 4. None of the presets choose temporal antialiasing.
	/// </summary>
	private void SetTAA()
	{
		MainLayer.antialiasingMode = PostProcessLayer.Antialiasing.TemporalAntialiasing;
	}

	/// <summary>
	/// Stored values: 0 auto, 1 none, 2 FXAA, 3 SMAA, 4 TAA.
	/// </summary>
	private bool SetAASettings()
	{
		int @int = PlayerPrefs.GetInt(SaveConstants.SETTINGS_AA, SettingsDefaultValues.AA);
		switch (@int)
		{
		case 0:
			return false;
		case 1:
			MainLayer.antialiasingMode = PostProcessLayer.Antialiasing.None;
			break;
		case 2:
			SetFXAA();
			break;
		case 3:
			SetSMAA();
			break;
		case 4:
			SetTAA();
			break;
		default:
			Debug.LogError("unknown AA setting");
			break;
		}
		return true;
	}

	/// <summary>
	/// LOW, MEDIUM and HIGH differ only in FadeStart (150, 175, 200). HIGHEST uses 220 and turns
	/// off downsampling. Every level uses the low sample count. AUTO changes nothing.
	/// </summary>
	private void SetSSAO(SSAO_Settings settings)
	{
		switch (settings)
		{
		case SSAO_Settings.SSAO_NONE:
			amplifyOcclusion.enabled = false;
			break;
		case SSAO_Settings.SSAO_LOW:
			amplifyOcclusion.FadeStart = 150f;
			amplifyOcclusion.enabled = true;
			amplifyOcclusion.Downsample = true;
			amplifyOcclusion.SampleCount = AmplifyOcclusion.SampleCountLevel.Low;
			break;
		case SSAO_Settings.SSAO_MEDIUM:
			amplifyOcclusion.FadeStart = 175f;
			amplifyOcclusion.enabled = true;
			amplifyOcclusion.Downsample = true;
			amplifyOcclusion.SampleCount = AmplifyOcclusion.SampleCountLevel.Low;
			break;
		case SSAO_Settings.SSAO_HIGH:
			amplifyOcclusion.FadeStart = 200f;
			amplifyOcclusion.enabled = true;
			amplifyOcclusion.Downsample = true;
			amplifyOcclusion.SampleCount = AmplifyOcclusion.SampleCountLevel.Low;
			break;
		case SSAO_Settings.SSAO_HIGHEST:
			amplifyOcclusion.FadeStart = 220f;
			amplifyOcclusion.enabled = true;
			amplifyOcclusion.Downsample = false;
			amplifyOcclusion.SampleCount = AmplifyOcclusion.SampleCountLevel.Low;
			break;
		case SSAO_Settings.SSAO_AUTO:
			break;
		default:
			Debug.LogError("unknown AA setting");
			break;
		}
		// This runs for every input, NONE and AUTO included, and after the level's FadeStart was
		// set, so a location value wins. Example: HIGH in Norway in the morning sets 200, then
		// 120.
		SetAOSettingsForLocation();
	}

	/// <summary>
	/// The stored int is cast to the enum. 0 (AUTO) returns false, and values above 5 fall to the
	/// default branch.
	/// </summary>
	private bool SetSSAOSettings()
	{
		SSAO_Settings @int = (SSAO_Settings)PlayerPrefs.GetInt(SaveConstants.SETTINGS_SSAO, SettingsDefaultValues.SSAO);
		switch (@int)
		{
		case SSAO_Settings.SSAO_AUTO:
			return false;
		case SSAO_Settings.SSAO_NONE:
			SetSSAO(SSAO_Settings.SSAO_NONE);
			break;
		case SSAO_Settings.SSAO_LOW:
			SetSSAO(SSAO_Settings.SSAO_LOW);
			break;
		case SSAO_Settings.SSAO_MEDIUM:
			SetSSAO(SSAO_Settings.SSAO_MEDIUM);
			break;
		case SSAO_Settings.SSAO_HIGH:
			SetSSAO(SSAO_Settings.SSAO_HIGH);
			break;
		case SSAO_Settings.SSAO_HIGHEST:
			SetSSAO(SSAO_Settings.SSAO_HIGHEST);
			break;
		default:
			Debug.LogError("unknown AA setting");
			break;
		}
		return true;
	}

	/// <summary>
	/// Stored values: 0 auto, 1 off, 2 on.
	/// </summary>
	private bool SetBloomSettings()
	{
		int @int = PlayerPrefs.GetInt(SaveConstants.SETTINGS_BLOOM, SettingsDefaultValues.BLOOM);
		switch (@int)
		{
		case 0:
			return false;
		case 1:
			SetBloom(false);
			break;
		case 2:
			SetBloom(true);
			break;
		default:
			Debug.LogError("unknown AA setting");
			break;
		}
		return true;
	}

	private void SetBloom(bool on)
	{
		Bloom setting = MainVolume.profile.GetSetting<Bloom>();
		setting.enabled.value = on;
	}

	/// <summary>
	/// A stored 0 is auto. Values 1 to 4 map to LOW through HIGHEST.
	/// </summary>
	private bool SetShadowResolutionSettings()
	{
		Shadow_Resolution_Settings @int = (Shadow_Resolution_Settings)PlayerPrefs.GetInt(SaveConstants.SETTINGS_SHADOW_RESOLUTION, SettingsDefaultValues.SHADOW_RESOLUTION);
		switch (@int)
		{
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_AUTO:
			return false;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_LOW:
			SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_LOW);
			break;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_MEDIUM:
			SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_MEDIUM);
			break;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGH:
			SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGH);
			break;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGHEST:
			SetShadowResolution(Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGHEST);
			break;
		default:
			Debug.LogError("unknown Shadow Res setting");
			break;
		}
		return true;
	}

	/// <summary>
	/// Writes Unity's global QualitySettings, so this affects every camera, not just this one.
	/// HIGHEST maps to VeryHigh.
	/// </summary>
	private void SetShadowResolution(Shadow_Resolution_Settings settings)
	{
		switch (settings)
		{
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_LOW:
			QualitySettings.shadowResolution = ShadowResolution.Low;
			break;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_MEDIUM:
			QualitySettings.shadowResolution = ShadowResolution.Medium;
			break;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGH:
			QualitySettings.shadowResolution = ShadowResolution.High;
			break;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_HIGHEST:
			QualitySettings.shadowResolution = ShadowResolution.VeryHigh;
			break;
		case Shadow_Resolution_Settings.SHADOW_RESOLUTION_AUTO:
			break;
		default:
			Debug.LogError("unknown Shadow Res setting");
			break;
		}
	}

	/// <summary>
	/// A stored 0 is auto. Values 1 to 6 map to NONE through HIGHEST.
	/// </summary>
	private bool SetShadowDistanceSettings()
	{
		Shadow_Distance_Settings @int = (Shadow_Distance_Settings)PlayerPrefs.GetInt(SaveConstants.SETTINGS_SHADOW_DISTANCE, SettingsDefaultValues.SHADOW_DISTANCE);
		switch (@int)
		{
		case Shadow_Distance_Settings.SHADOW_DISTANCE_AUTO:
			return false;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_NONE:
			SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_NONE);
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_LOWEST:
			SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_LOWEST);
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_LOW:
			SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_LOW);
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_MEDIUM:
			SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_MEDIUM);
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_HIGH:
			SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_HIGH);
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_HIGHEST:
			SetShadowDistance(Shadow_Distance_Settings.SHADOW_DISTANCE_HIGHEST);
			break;
		default:
			Debug.LogError("unknown Shadow Res setting");
			break;
		}
		return true;
	}

	/// <summary>
	/// Sets QualitySettings.shadowDistance, which is global: NONE 0, LOWEST 110, LOW 150, MEDIUM
	/// 180, HIGH 200, HIGHEST 250.
	/// </summary>
	private void SetShadowDistance(Shadow_Distance_Settings settings)
	{
		switch (settings)
		{
		case Shadow_Distance_Settings.SHADOW_DISTANCE_NONE:
			QualitySettings.shadowDistance = 0f;
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_LOWEST:
			QualitySettings.shadowDistance = 110f;
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_LOW:
			QualitySettings.shadowDistance = 150f;
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_MEDIUM:
			QualitySettings.shadowDistance = 180f;
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_HIGH:
			QualitySettings.shadowDistance = 200f;
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_HIGHEST:
			QualitySettings.shadowDistance = 250f;
			break;
		case Shadow_Distance_Settings.SHADOW_DISTANCE_AUTO:
			break;
		default:
			Debug.LogError("unknown Shadow Res setting");
			break;
		}
	}

	/// <summary>
	/// A stored 0 is auto. Values 1 to 5 map to NONE through HIGHEST.
	/// </summary>
	private bool SetVolumetricLightSettings()
	{
		Volumetric_Light_Settings @int = (Volumetric_Light_Settings)PlayerPrefs.GetInt(SaveConstants.SETTINGS_VOLUMETRIC_LIGHT, SettingsDefaultValues.VOLUMETRIC_LIGHT);
		switch (@int)
		{
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_AUTO:
			return false;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_NONE:
			SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_NONE);
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_LOW:
			SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_LOW);
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_MEDIUM:
			SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_MEDIUM);
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGH:
			SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGH);
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGHEST:
			SetVolumetricLight(Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGHEST);
			break;
		default:
			Debug.LogError("unknown Volumetric Light setting");
			break;
		}
		return true;
	}

	/// <summary>
	/// NONE only disables the component and leaves its other fields as they were. LOW is quarter
	/// resolution with 2/2 samples, MEDIUM is quarter with 2/6, and HIGH and HIGHEST are both half
	/// with 4/8.
	/// </summary>
	private void SetVolumetricLight(Volumetric_Light_Settings settings)
	{
		switch (settings)
		{
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_NONE:
			HxVolumetricCamera.enabled = false;
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_LOW:
			HxVolumetricCamera.enabled = true;
			HxVolumetricCamera.resolution = HxVolumetricCamera.Resolution.quarter;
			HxVolumetricCamera.SampleCount = 2;
			HxVolumetricCamera.DirectionalSampleCount = 2;
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_MEDIUM:
			HxVolumetricCamera.enabled = true;
			HxVolumetricCamera.resolution = HxVolumetricCamera.Resolution.quarter;
			HxVolumetricCamera.SampleCount = 2;
			HxVolumetricCamera.DirectionalSampleCount = 6;
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGH:
			HxVolumetricCamera.enabled = true;
			HxVolumetricCamera.resolution = HxVolumetricCamera.Resolution.half;
			HxVolumetricCamera.SampleCount = 4;
			HxVolumetricCamera.DirectionalSampleCount = 8;
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_HIGHEST:
			HxVolumetricCamera.enabled = true;
			HxVolumetricCamera.resolution = HxVolumetricCamera.Resolution.half;
			HxVolumetricCamera.SampleCount = 4;
			HxVolumetricCamera.DirectionalSampleCount = 8;
			break;
		case Volumetric_Light_Settings.VOLUMETRIC_LIGHT_AUTO:
			break;
		default:
			Debug.LogError("unknown AA setting");
			break;
		}
	}

	/// <summary>
	/// In Norway, the clear-sky weathers set FadeStart to 120, and snow and fog set it to 25. In
	/// other areas the clear-sky weathers keep the level's value, rain sets 30 and fog sets 35.
	/// </summary>
	private void SetAOSettingsForLocation()
	{
		AreaManager.Areas currentArea = GameModeManager.GetRallyDataCurrentGameMode().CurrentArea;
		if (currentArea == AreaManager.Areas.NORWAY)
		{
			switch (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather)
			{
			case ConditionTypes.Weather.Morning:
			case ConditionTypes.Weather.Afternoon:
			case ConditionTypes.Weather.Sunset:
			case ConditionTypes.Weather.Night:
				amplifyOcclusion.FadeStart = 120f;
				break;
			case ConditionTypes.Weather.Snow:
				amplifyOcclusion.FadeStart = 25f;
				break;
			case ConditionTypes.Weather.Fog:
				amplifyOcclusion.FadeStart = 25f;
				break;
			default:
				// Weather not listed for the area throws, for example rain in Norway or snow
				// elsewhere. This aborts LoadSettings before its later steps run.
				throw new Exception("Unknown weather type for area " + GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);
			}
		}
		else
		{
			switch (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather)
			{
			case ConditionTypes.Weather.Morning:
			case ConditionTypes.Weather.Afternoon:
			case ConditionTypes.Weather.Sunset:
			case ConditionTypes.Weather.Night:
				break;
			case ConditionTypes.Weather.Rain:
				amplifyOcclusion.FadeStart = 30f;
				break;
			case ConditionTypes.Weather.Fog:
				amplifyOcclusion.FadeStart = 35f;
				break;
			default:
				throw new Exception("Unknown weather type for area " + GameModeManager.GetRallyDataCurrentGameMode().CurrentArea);
			}
		}
	}
}
