using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleManager : MonoBehaviour
{
	/// <summary>
	/// Seconds that SkipFrames lets currenttime accumulate before it returns false.
	/// </summary>
	private float interval = 0.1f;

	private Transform CameraTransform;

	private GameObject weatherObject;

	private ParticleSystem RainParticles;

	private ParticleSystem SnowParticles;

	private ParticleSystem AirborneDustParticles;

	/// <summary>
	/// Wheel data (positions, radii, steering, ground contact, surface), read from the parent
	/// object in InitEverything and used to place and gate every per-wheel effect.
	/// </summary>
	private Axles axles;

	[Header("Effect Transforms")]
	public Transform AmbientEffectsPosition;

	public Transform Brakelight_Position_L;

	public Transform Brakelight_Position_R;

	/// <summary>
	/// Found under this object's "Lights/NightLight" path, and only for night weather.
	/// </summary>
	private Transform NightLightPosition;

	public Transform DustPosition;

	public Transform EngineSteamPosition;

	public Transform ExhaustBackfire_Position_1;

	public Transform ExhaustBackfire_Position_2;

	public Transform Exhaust1Position;

	public Transform Exhaust2Position;

	private const string PrefabName_AirborneDust = "AirborneDust";

	private const string PrefabName_CarDebris = "CarDebris";

	private const string PrefabName_SnowCrashDust = "SnowCrashDust";

	private const string PrefabName_SnowCrashBalls = "SnowCrashBalls";

	private const string PrefabName_EngineSteam = "EngineSteam";

	private const string PrefabName_EngineFire = "EngineFire";

	private const string PrefabName_EngineFireSmoke = "EngineFireSmoke";

	private const string PrefabName_ExhaustBackfireEffect = "BackfireEffect";

	private const string PrefabName_ExhaustBackfireLight = "BackfireLight";

	private const string PrefabName_Exhaust = "Exhaust";

	private const string PrefabName_GrassRoost = "GrassRoost";

	private const string PrefabName_GravelDust = "GravelDust";

	private const string PrefabName_GravelRoost = "GravelRoost";

	private const string PrefabName_GravelTireRoost = "GravelTireRoost";

	private const string PrefabName_GravelWetMist = "GravelWetMist";

	private const string PrefabName_SnowDust = "SnowDust";

	private const string PrefabName_SnowRoost = "SnowRoost";

	private const string PrefabName_SnowTireRoost = "SnowTireRoost";

	private const string PrefabName_Sparks = "Sparks";

	private const string PrefabName_SparksBrakeRotor = "BrakeRotorSparks";

	private const string PrefabName_SparksLight = "SparksLight";

	private const string PrefabName_TarmacSmoke = "TarmacSmoke";

	private const string PrefabName_TarmacRoost = "TarmacRoost";

	private const string PrefabName_TarmacTireRoost = "TarmacTireRoost";

	private const string PrefabName_TarmacWetTireRoost = "TarmacWetTireRoost";

	private const string PrefabName_TarmacWetMist = "TarmacWetMist";

	private const string PrefabName_WaterSpray = "WaterSplash";

	private const string PrefabName_WaterPuddleSpray = "WaterPuddleSpray";

	private const string PrefabName_NightLight = "NightLight";

	private const string PrefabName_TouchReactTrails = "Prefabs/CarEffects/TouchReact/TrailRenderer_TouchReact";

	private ParticleSystem CarDebris;

	private ParticleSystem SnowCrashDust;

	private ParticleSystem SnowCrashBalls;

	private ParticleSystem EngineSteam;

	private ParticleSystem EngineFire;

	private ParticleSystem EngineFireSmoke;

	private ParticleSystem Exhaust1;

	private ParticleSystem Exhaust2;

	private ParticleSystem ExhaustBackfire1;

	private ParticleSystem ExhaustBackfire2;

	/// <summary>
	/// Holds one or two backfire systems, depending on whether ExhaustBackfire_Position_2 is
	/// assigned, so that ShowExhaustBackfire can play and stop them together.
	/// </summary>
	private List<ParticleSystem> ExhaustBackfireList;

	private Light ExhaustBackfireLight1;

	private Light ExhaustBackfireLight2;

	/// <summary>
	/// Holds one or two backfire lights, built alongside ExhaustBackfireList. All of them start
	/// disabled and are lit only during a backfire.
	/// </summary>
	private List<Light> ExhaustLightsList;

	private ParticleSystem GrassRoost;

	/// <summary>
	/// The main-module handles below write through to their particle systems, so setting startSize
	/// here changes the live system without reassigning anything. When it is raining, this one and
	/// TarmacSmokeModule belong to the wet-mist systems.
	/// </summary>
	private ParticleSystem.MainModule GravelDustModule;

	private ParticleSystem GravelDust;

	private ParticleSystem GravelDustLowSpeed;

	private ParticleSystem GravelWetMist;

	private ParticleSystem GravelRoost;

	/// <summary>
	/// Per-wheel roost lists hold the left wheel at index 0 and the right wheel at index 1 of their
	/// axle. They stay null until UpdateParticles first calls SpawnTireRoostParticles.
	/// </summary>
	private List<ParticleSystem> FrontGravelTireRoostList;

	private List<ParticleSystem> RearGravelTireRoostList;

	private ParticleSystem.MainModule SnowDustModule;

	private ParticleSystem SnowDust;

	private ParticleSystem SnowRoost;

	private ParticleSystem SnowTireRoost;

	private List<ParticleSystem> FrontSnowTireRoostList;

	private List<ParticleSystem> RearSnowTireRoostList;

	/// <summary>
	/// Indices 0 to 3 are the front-left, front-right, rear-left and rear-right wheels, matching
	/// the wheelIndex used in UpdateParticles.
	/// </summary>
	private List<ParticleSystem> PuddleSplashList;

	private ParticleSystem Sparks;

	private Light SparksLight;

	/// <summary>
	/// Holds the front-left and front-right rotor sparks. It is null until the first
	/// UpdateParticles call, and both users check for that.
	/// </summary>
	private List<ParticleSystem> BrakeRotorSparksList;

	private ParticleSystem.MainModule TarmacSmokeModule;

	private ParticleSystem TarmacSmoke;

	private ParticleSystem TarmacRoost;

	private ParticleSystem TarmacTireRoost;

	private List<ParticleSystem> FrontTarmacTireRoostList;

	private List<ParticleSystem> RearTarmacTireRoostList;

	private ParticleSystem WaterSplash;

	private TrailRenderer TouchReactTrailRenderer;

	private Rigidbody CarRigidBody;

	/// <summary>
	/// Set in Init when its weather argument is Rain. It selects the wet prefab variants and the
	/// wet size ranges and branches in UpdateParticles.
	/// </summary>
	private bool isRaining;

	/// <summary>
	/// Seconds accumulated by SkipFrames since it last returned false.
	/// </summary>
	private float currenttime;

	/// <summary>
	/// Entry point that must be called before Update runs. The weather argument only decides the
	/// night light and the wet or dry dust and smoke variants. The location parameter is not read
	/// here.
	/// </summary>
	public void Init(ConditionTypes.Weather weather, Location location)
	{
		if (weather == ConditionTypes.Weather.Night)
		{
			NightLightPosition = base.transform.Find("Lights/NightLight");
			CarEffectPrefabSpawner.InstantiateLight("NightLight", NightLightPosition);
		}
		// In rain, GravelDust and TarmacSmoke hold the wet-mist prefabs, so all later size and
		// play calls on them drive mist instead of dust or smoke.
		if (weather == ConditionTypes.Weather.Rain)
		{
			GravelDust = CarEffectPrefabSpawner.InstantiateParticleSystem("GravelWetMist", DustPosition);
			GravelDustModule = GravelDust.main;
			TarmacSmoke = CarEffectPrefabSpawner.InstantiateParticleSystem("TarmacWetMist", DustPosition);
			TarmacSmokeModule = TarmacSmoke.main;
			isRaining = true;
		}
		else
		{
			GravelDust = CarEffectPrefabSpawner.InstantiateParticleSystem("GravelDust", DustPosition);
			GravelDustModule = GravelDust.main;
			TarmacSmoke = CarEffectPrefabSpawner.InstantiateParticleSystem("TarmacSmoke", DustPosition);
			TarmacSmokeModule = TarmacSmoke.main;
		}
		// LoadWeatherEffects has to run before the first Update, because Update calls
		// UpdateWeatherObject, which reads weatherObject and CameraTransform.
		LoadWeatherEffects();
		InitEverything();
	}

	/// <summary>
	/// Creates the shared effect systems, links the rigidbody and axles from the parent object, and
	/// leaves every effect stopped. The per-wheel systems are not created here.
	/// </summary>
	private void InitEverything()
	{
		CarDebris = CarEffectPrefabSpawner.InstantiateParticleSystem("CarDebris", DustPosition);
		SnowCrashDust = CarEffectPrefabSpawner.InstantiateParticleSystem("SnowCrashDust", DustPosition);
		SnowCrashBalls = CarEffectPrefabSpawner.InstantiateParticleSystem("SnowCrashBalls", DustPosition);
		EngineSteam = CarEffectPrefabSpawner.InstantiateParticleSystem("EngineSteam", EngineSteamPosition);
		EngineFire = CarEffectPrefabSpawner.InstantiateParticleSystem("EngineFire", EngineSteamPosition);
		EngineFireSmoke = CarEffectPrefabSpawner.InstantiateParticleSystem("EngineFireSmoke", EngineSteamPosition);
		Exhaust1 = CarEffectPrefabSpawner.InstantiateParticleSystem("Exhaust", Exhaust1Position);
		ExhaustBackfire1 = CarEffectPrefabSpawner.InstantiateParticleSystem("BackfireEffect", ExhaustBackfire_Position_1);
		ExhaustBackfireLight1 = CarEffectPrefabSpawner.InstantiateLight("BackfireLight", ExhaustBackfire_Position_1);
		// A second exhaust and a second backfire point are optional. Their fields stay null when
		// the inspector slots are empty, and later code checks for that.
		if (Exhaust2Position != null)
		{
			Exhaust2 = CarEffectPrefabSpawner.InstantiateParticleSystem("Exhaust", Exhaust2Position);
		}
		if (ExhaustBackfire_Position_2 != null)
		{
			ExhaustBackfire2 = CarEffectPrefabSpawner.InstantiateParticleSystem("BackfireEffect", ExhaustBackfire_Position_2);
			ExhaustBackfireLight2 = CarEffectPrefabSpawner.InstantiateLight("BackfireLight", ExhaustBackfire_Position_2);
		}
		GrassRoost = CarEffectPrefabSpawner.InstantiateParticleSystem("GrassRoost", DustPosition);
		GravelRoost = CarEffectPrefabSpawner.InstantiateParticleSystem("GravelRoost", DustPosition);
		SnowDust = CarEffectPrefabSpawner.InstantiateParticleSystem("SnowDust", DustPosition);
		SnowDustModule = SnowDust.main;
		SnowRoost = CarEffectPrefabSpawner.InstantiateParticleSystem("SnowRoost", DustPosition);
		Sparks = CarEffectPrefabSpawner.InstantiateParticleSystem("Sparks", DustPosition);
		SparksLight = CarEffectPrefabSpawner.InstantiateLight("SparksLight", DustPosition);
		TarmacRoost = CarEffectPrefabSpawner.InstantiateParticleSystem("TarmacRoost", DustPosition);
		// The splash is anchored to a "Collider" child found three parents above
		// EngineSteamPosition, so the car hierarchy must have that shape, or Find returns null and
		// the .transform access throws.
		WaterSplash = CarEffectPrefabSpawner.InstantiateParticleSystem("WaterSplash", EngineSteamPosition.parent.parent.parent.Find("Collider")
			.transform);
		// Steam starts stopped and is played again only by UpdateEngineSmoke when the damage and
		// speed conditions hold.
		EngineSteam.Stop();
		InitExhaustBackfireList();
		InitExhaustLightList();
		SparksLight.enabled = false;
		// These components come from the parent object, not from this one. UpdateParticles and the
		// spawn methods read both of them every frame.
		CarRigidBody = base.transform.parent.GetComponent<Rigidbody>();
		axles = base.transform.parent.GetComponent<Axles>();
		// The touch trail starts 0.15 units below DustPosition, uses this object's rotation, and
		// is parented to this object's parent.
		GameObject trailObject = Object.Instantiate(Resources.Load("Prefabs/CarEffects/TouchReact/TrailRenderer_TouchReact"), new Vector3(DustPosition.position.x, DustPosition.position.y - 0.15f, DustPosition.position.z), base.transform.rotation, base.transform.parent) as GameObject;
		TouchReactTrailRenderer = trailObject.GetComponent<TrailRenderer>();
		// FrontGravelTireRoostList is still null here, so this stops only the shared roost, dust
		// and smoke systems.
		StopParticles();
	}

	/// <summary>
	/// Locates the weather volume under the stage camera and turns on exactly one of rain, snow or
	/// airborne dust. The choice comes from the current stage's weather in GameModeManager, not
	/// from Init's argument.
	/// </summary>
	private void LoadWeatherEffects()
	{
		CameraTransform = GameObject.Find("Stage Camera").transform;
		weatherObject = CameraTransform.Find("WeatherParticleEffects").gameObject;
		RainParticles = weatherObject.transform.Find("RainParticles").GetComponent<ParticleSystem>();
		SnowParticles = weatherObject.transform.Find("SnowParticles").GetComponent<ParticleSystem>();
		AirborneDustParticles = weatherObject.transform.Find("AirborneDust").GetComponent<ParticleSystem>();
		// Deactivating the unused weather objects stops them from playing at all. Play is called
		// explicitly only for rain and snow.
		if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Rain)
		{
			RainParticles.gameObject.SetActive(true);
			RainParticles.Play();
			SnowParticles.gameObject.SetActive(false);
			AirborneDustParticles.gameObject.SetActive(false);
		}
		else if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Snow)
		{
			SnowParticles.gameObject.SetActive(true);
			SnowParticles.Play();
			RainParticles.gameObject.SetActive(false);
			AirborneDustParticles.gameObject.SetActive(false);
		}
		else
		{
			RainParticles.gameObject.SetActive(false);
			SnowParticles.gameObject.SetActive(false);
			AirborneDustParticles.gameObject.SetActive(true);
		}
		// Places the volume immediately so that it is positioned correctly before the first
		// Update.
		UpdateWeatherObject();
	}

	/// <summary>
	/// Sparks are created only for the two front wheels, at each wheel's first grandchild
	/// transform. The right side passes flipYRotation so that the effect mirrors the left.
	/// </summary>
	private void SpawnBrakeRotorSparks()
	{
		BrakeRotorSparksList = new List<ParticleSystem>();
		BrakeRotorSparksList.Add(CarEffectPrefabSpawner.InstantiateBrakeSparksParticleSystem("BrakeRotorSparks", axles.frontAxle.leftWheel.transform.GetChild(0).GetChild(0), false));
		BrakeRotorSparksList.Add(CarEffectPrefabSpawner.InstantiateBrakeSparksParticleSystem("BrakeRotorSparks", axles.frontAxle.rightWheel.transform.GetChild(0).GetChild(0), flipYRotation: true));
	}

	/// <summary>
	/// Called once, lazily, from UpdateParticles. It creates all six tire roost lists in
	/// front/rear, left/right order, then tints the gravel dust. The tarmac lists get the wet
	/// prefab when isRaining is true.
	/// </summary>
	private void SpawnTireRoostParticles(bool isRaining)
	{
		SpawnBrakeRotorSparks();
		FrontGravelTireRoostList = new List<ParticleSystem>();
		RearGravelTireRoostList = new List<ParticleSystem>();
		FrontTarmacTireRoostList = new List<ParticleSystem>();
		RearTarmacTireRoostList = new List<ParticleSystem>();
		FrontSnowTireRoostList = new List<ParticleSystem>();
		RearSnowTireRoostList = new List<ParticleSystem>();
		// Each emitter sits half a wheel radius below the wheel centre. For a radius of 0.3, the y
		// value drops by 0.15.
		Vector3 frontLeftPosition = new Vector3(axles.frontAxle.leftWheel.pos.x, axles.frontAxle.leftWheel.pos.y - axles.frontAxle.leftWheel.radius / 2f, axles.frontAxle.leftWheel.pos.z);
		Vector3 frontRightPosition = new Vector3(axles.frontAxle.rightWheel.pos.x, axles.frontAxle.rightWheel.pos.y - axles.frontAxle.rightWheel.radius / 2f, axles.frontAxle.rightWheel.pos.z);
		Vector3 rearLeftPosition = new Vector3(axles.rearAxle.leftWheel.pos.x, axles.rearAxle.leftWheel.pos.y - axles.rearAxle.leftWheel.radius / 2f, axles.rearAxle.leftWheel.pos.z);
		Vector3 rearRightPosition = new Vector3(axles.rearAxle.rightWheel.pos.x, axles.rearAxle.rightWheel.pos.y - axles.rearAxle.rightWheel.radius / 2f, axles.rearAxle.rightWheel.pos.z);
		// A single offset, taken from the front-left radius, is used for all four wheels. With a
		// radius of 0.3 it is (0, -0.15, -0.15).
		Vector3 roostOffset = new Vector3(0f, (0f - axles.frontAxle.leftWheel.radius) / 2f, (0f - axles.frontAxle.leftWheel.radius) / 2f);
		FrontGravelTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("GravelTireRoost", DustPosition, frontLeftPosition, roostOffset));
		FrontGravelTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("GravelTireRoost", DustPosition, frontRightPosition, roostOffset));
		RearGravelTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("GravelTireRoost", DustPosition, rearLeftPosition, roostOffset));
		RearGravelTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("GravelTireRoost", DustPosition, rearRightPosition, roostOffset));
		if (isRaining)
		{
			FrontTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacWetTireRoost", DustPosition, frontLeftPosition, roostOffset));
			FrontTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacWetTireRoost", DustPosition, frontRightPosition, roostOffset));
			RearTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacWetTireRoost", DustPosition, rearLeftPosition, roostOffset));
			RearTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacWetTireRoost", DustPosition, rearRightPosition, roostOffset));
		}
		else
		{
			FrontTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacTireRoost", DustPosition, frontLeftPosition, roostOffset));
			FrontTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacTireRoost", DustPosition, frontRightPosition, roostOffset));
			RearTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacTireRoost", DustPosition, rearLeftPosition, roostOffset));
			RearTarmacTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("TarmacTireRoost", DustPosition, rearRightPosition, roostOffset));
		}
		FrontSnowTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("SnowTireRoost", DustPosition, frontLeftPosition, roostOffset));
		FrontSnowTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("SnowTireRoost", DustPosition, frontRightPosition, roostOffset));
		RearSnowTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("SnowTireRoost", DustPosition, rearLeftPosition, roostOffset));
		RearSnowTireRoostList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("SnowTireRoost", DustPosition, rearRightPosition, roostOffset));
		// The tint has to run after Init has assigned GravelDust. It applies to the wet mist
		// instead when it is raining.
		TintGravelDustWithRoadColor();
	}

	/// <summary>
	/// Matches the gravel dust colour to the scenery's road colour, keeping its hue and saturation
	/// but forcing the brightness high.
	/// </summary>
	private void TintGravelDustWithRoadColor()
	{
		Color.RGBToHSV(GameEntryPoint.EventManager.sceneryManager.GetRoadColor(), out var H, out var S, out var V);
		// Brightness is pulled into the range 0.9 to 1. For example, a road colour with V = 0.4
		// becomes V = 0.9, while V = 0.95 stays as it is.
		V = Mathf.Clamp(V, 0.9f, 1f);
		ParticleSystem.MainModule main = GravelDust.main;
		main.startColor = Color.HSVToRGB(H, S, V);
	}

	/// <summary>
	/// Skips a missing second backfire system so that later loops never meet a null entry.
	/// </summary>
	private void InitExhaustBackfireList()
	{
		ExhaustBackfireList = new List<ParticleSystem>();
		if (ExhaustBackfire1 != null)
		{
			ExhaustBackfireList.Add(ExhaustBackfire1);
		}
		if (ExhaustBackfire2 != null)
		{
			ExhaustBackfireList.Add(ExhaustBackfire2);
		}
	}

	/// <summary>
	/// Collects the one or two backfire lights the same way, and switches them off so that they
	/// light only inside ShowExhaustBackfire.
	/// </summary>
	private void InitExhaustLightList()
	{
		ExhaustLightsList = new List<Light>();
		if (ExhaustBackfireLight1 != null)
		{
			ExhaustLightsList.Add(ExhaustBackfireLight1);
		}
		if (ExhaustBackfireLight2 != null)
		{
			ExhaustLightsList.Add(ExhaustBackfireLight2);
		}
		foreach (Light exhaustLights in ExhaustLightsList)
		{
			exhaustLights.enabled = false;
		}
	}

	/// <summary>
	/// Plays or stops a system and every particle system beneath it.
	/// </summary>
	private void SetEmissionForParticleSystemAndChildren(ParticleSystem particleSystem, bool isEnabled)
	{
		if (isEnabled)
		{
			particleSystem.Play();
		}
		else
		{
			particleSystem.Stop();
		}
		// GetComponentsInChildren also returns the system on the root object, so the root receives
		// the same Play or Stop call a second time.
		ParticleSystem[] componentsInChildren = particleSystem.GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem childParticleSystem in componentsInChildren)
		{
			if (isEnabled)
			{
				childParticleSystem.Play();
			}
			else
			{
				childParticleSystem.Stop();
			}
		}
	}

	public void UpdateWaterSplash(float carSpeed)
	{
	}

	/// <summary>
	/// Each frame, either updates the effects or stops all particles and effect sounds, depending
	/// on the replay state and event status. It then re-centres the weather volume, except on
	/// replay frames that returned early.
	/// </summary>
	private void Update()
	{
		if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.REPLAY)
		{
			// A paused or rewinding replay (speed zero or below), or an out-of-bounds reset,
			// freezes the effects. The early return also skips UpdateWeatherObject on that frame.
			if (ReplayManager.Instance().playbackSpeedThisFrame <= 0f || GameEntryPoint.EventManager.outOfBoundsManager.IsResettingInProgress())
			{
				StopParticleSFX();
				StopParticles();
				StopMiscParticles();
				return;
			}
			// A replay that is restarting also stops and returns, so that effects from the
			// previous run are not carried over.
			if (ReplayManager.Instance().isRestartingReplay)
			{
				StopParticleSFX();
				StopParticles();
				StopMiscParticles();
				return;
			}
		}
		// Outside free roam, effects run only while the event is waiting to begin or underway. In
		// free roam they also run during a replay and during the stage-finish animation, but not
		// while an out-of-bounds reset is in progress.
		if (GameModeManager.GameMode != GameModeManager.GAME_MODES.FREEROAM)
		{
			if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.WAITING_TO_BEGIN || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
			{
				UpdateParticles();
			}
			else
			{
				StopParticleSFX();
				StopParticles();
				StopMiscParticles();
			}
		}
		else if ((GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.REPLAY || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.WAITING_TO_BEGIN || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY || GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION) && !GameEntryPoint.EventManager.outOfBoundsManager.IsResettingInProgress())
		{
			UpdateParticles();
		}
		else
		{
			StopParticleSFX();
			StopParticles();
			StopMiscParticles();
		}
		// Runs every frame in every branch that did not return early, so the weather volume
		// follows the camera even while the effects are stopped.
		UpdateWeatherObject();
	}

	/// <summary>
	/// Keeps the weather volume upright, 60 units ahead of the camera, at the camera's height.
	/// </summary>
	private void UpdateWeatherObject()
	{
		weatherObject.transform.rotation = Quaternion.identity;
		// For example, a camera at (0, 5, 0) looking 45° down has forward ≈ (0, -0.707, 0.707),
		// which gives (0, -37.4, 42.4). The next step resets y to 5, giving (0, 5, 42.4).
		weatherObject.transform.position = CameraTransform.position + CameraTransform.forward * 60f;
		weatherObject.transform.position = new Vector3(weatherObject.transform.position.x, CameraTransform.position.y, weatherObject.transform.position.z);
	}

	/// <summary>
	/// Core per-frame pass. It derives the car's speeds, updates the engine, exhaust and brake
	/// effects, stops every surface effect, and then replays those whose conditions hold for each
	/// of the four wheels.
	/// </summary>
	private void UpdateParticles()
	{
		// The first run creates the per-wheel roost, brake-spark and puddle systems. This needs
		// axles, which is assigned in InitEverything.
		if (FrontGravelTireRoostList == null)
		{
			SpawnTireRoostParticles(isRaining);
			SpawnPuddleSplashParticles();
		}
		// Velocity is converted into this object's local space, so z is speed along the car's
		// forward axis and the magnitude is total speed.
		Vector3 localVelocity = Vector3.zero;
		localVelocity = base.transform.InverseTransformDirection(CarRigidBody.velocity);
		float forwardSpeed = Mathf.Abs(localVelocity.z);
		float totalSpeed = Mathf.Abs(localVelocity.magnitude);
		// Fire and steam exclude each other. Steam is updated only when UpdateEngineFire reports
		// that no fire is burning.
		if (!UpdateEngineFire(forwardSpeed))
		{
			UpdateEngineSmoke(forwardSpeed);
		}
		UpdateEngineExhaust(forwardSpeed);
		UpdateWaterSplash(totalSpeed);
		UpdateBrakeSparkParticles();
		// The car counts as accelerating whenever the throttle input exceeds the brake input. A
		// gear value of 0 is treated as reverse.
		bool isAccelerating = GameEntryPoint.EventManager.playerManager.carcontroller.brakeInput < GameEntryPoint.EventManager.playerManager.carcontroller.throttleInput;
		bool isReversing = GameEntryPoint.EventManager.playerManager.drivetrain.gear == 0;
		// Everything is stopped before the wheel loop. The shared dust and roost systems serve all
		// wheels, so any wheel that meets a condition keeps them playing, and the last wheel to
		// write a startSize sets it.
		StopParticles();
		int wheelIndex = 0;
		foreach (Wheel wheel in axles.allWheels)
		{
			float slipVelo = Mathf.Abs(wheel.slipVelo);
			float longitudinalSlip = Mathf.Abs(wheel.longitudinalSlip);
			// Puddle spray is checked for every surface. Being in water triggers it on all four
			// wheels, and it needs speed above 2, longitudinal slip above 0.5 or slip velocity
			// above 3.
			if (wheel.isOnPuddle || GameEntryPoint.EventManager.playerManager.isInWater)
			{
				if (totalSpeed > 2f || longitudinalSlip > 0.5f || slipVelo > 3f)
				{
					EmitPuddleSplashParticles(totalSpeed, wheelIndex);
				}
			}
			// Tarmac has two cases. Rolling (speed above 2 with limited slip) drives only the wet
			// mist and only in rain. Otherwise, clear slip (longitudinal slip above 0.14 or slip
			// velocity above 3.5) drives smoke, and also roost when dry.
			if (wheel.surfaceType == CarDynamics.SurfaceType.tarmac)
			{
				if (totalSpeed > 2f && (longitudinalSlip < 0.8f || slipVelo < 3f))
				{
					if (isRaining)
					{
						// Mist size is half the speed, clamped to 10 to 20. At 30 m/s it becomes
						// 15, and below 20 m/s it stays at 10.
						TarmacSmokeModule.startSize = Mathf.Clamp(totalSpeed / 2f, 10f, 20f);
						TarmacSmoke.Play();
						if (isAccelerating)
						{
							EmitTireRoostParticles(FrontTarmacTireRoostList, RearTarmacTireRoostList, GameEntryPoint.EventManager.playerManager.drivetrain.transmissionForParticles, isReversing, longitudinalSlip, totalSpeed, wheelIndex, ignorelongitudinalSlipVelo: true);
						}
					}
				}
				else if (longitudinalSlip > 0.14f || slipVelo > 3.5)
				{
					// Smoke size is the longitudinal slip plus one eighth of the slip velocity,
					// clamped to 3 to 22. For example, slip 0.5 and slip velocity 6 give 1.25,
					// which clamps to 3.
					TarmacSmokeModule.startSize = Mathf.Clamp(longitudinalSlip + slipVelo / 12f * 1.5f, 3f, 22f);
					// Alpha grows with slip velocity: 3 gives 0.5 and 6 gives full opacity.
					TarmacSmokeModule.startColor = new Color(1f, 1f, 1f, slipVelo / 6f);
					TarmacSmoke.Play();
					if (!isRaining)
					{
						TarmacRoost.Play();
					}
					if (isRaining && isAccelerating)
					{
						EmitTireRoostParticles(FrontTarmacTireRoostList, RearTarmacTireRoostList, GameEntryPoint.EventManager.playerManager.drivetrain.transmissionForParticles, isReversing, longitudinalSlip, totalSpeed, wheelIndex, ignorelongitudinalSlipVelo: true);
					}
				}
			}
			else if (wheel.surfaceType == CarDynamics.SurfaceType.grass)
			{
				// On grass, roost needs both wheel slip and throttle. The grass and gravel roost
				// plumes are skipped when reversing, but the tire roost is still emitted.
				if (slipVelo > 2f && isAccelerating)
				{
					if (!isReversing)
					{
						GrassRoost.Play();
						GravelRoost.Play();
					}
					EmitTireRoostParticles(FrontGravelTireRoostList, RearGravelTireRoostList, GameEntryPoint.EventManager.playerManager.drivetrain.transmissionForParticles, isReversing, longitudinalSlip, totalSpeed, wheelIndex);
				}
				// On grass, unlike the other surfaces, the rolling case needs both low
				// longitudinal slip and low slip velocity, and a higher speed threshold of 4.
				if (totalSpeed > 4f && longitudinalSlip < 0.8f && slipVelo < 3f)
				{
					if (isRaining)
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 3f, 7f);
					}
					else
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 4f, 8f);
					}
					GravelDust.Play();
				}
				else if (longitudinalSlip > 0.09f || slipVelo > 3f)
				{
					if (isRaining)
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 2f, 7f);
					}
					else
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 4f, 8f);
					}
					GravelDust.Play();
				}
			}
			else if (wheel.surfaceType == CarDynamics.SurfaceType.gravel || wheel.surfaceType == CarDynamics.SurfaceType.offroad)
			{
				// On gravel and off-road, rolling dust is half the speed, clamped to 10 to 20 when
				// dry. For example, 10 m/s gives 5, which is raised to 10. Tire roost is emitted
				// only in the slip branch.
				if (totalSpeed > 2f && (longitudinalSlip < 0.8f || slipVelo < 3f))
				{
					if (isRaining)
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 5f, 10f);
					}
					else
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 10f, 20f);
					}
					GravelDust.Play();
					// Rolling on gravel throws only the shared rear roost, and only when moving
					// forward under throttle.
					if (isAccelerating && !isReversing)
					{
						GravelRoost.Play();
					}
				}
				else if (longitudinalSlip > 0.09f || slipVelo > 3f)
				{
					if (isRaining)
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 5f, 10f);
					}
					else
					{
						GravelDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 10f, 20f);
					}
					GravelDust.Play();
					if (isAccelerating)
					{
						if (!isReversing)
						{
							GravelRoost.Play();
						}
						EmitTireRoostParticles(FrontGravelTireRoostList, RearGravelTireRoostList, GameEntryPoint.EventManager.playerManager.drivetrain.transmissionForParticles, isReversing, longitudinalSlip, totalSpeed, wheelIndex);
					}
				}
			}
			else if (wheel.surfaceType == CarDynamics.SurfaceType.snow || wheel.surfaceType == CarDynamics.SurfaceType.snow_off)
			{
				// Snow follows the gravel pattern with its own dust system. Rolling size is half
				// the speed, clamped to 4 to 8.
				if (totalSpeed > 2f && (longitudinalSlip < 0.8f || slipVelo < 3f))
				{
					SnowDustModule.startSize = Mathf.Clamp(totalSpeed / 2f, 4f, 8f);
					SnowDust.Play();
					if (isAccelerating && !isReversing)
					{
						SnowRoost.Play();
					}
				}
				else if (longitudinalSlip > 0.09f || slipVelo > 3f)
				{
					// Slip size is the longitudinal slip plus one fifth of the slip velocity,
					// clamped to 4 to 10. For example, slip 1 and slip velocity 20 give 5.
					SnowDustModule.startSize = Mathf.Clamp(longitudinalSlip + slipVelo / 10f * 2f, 4f, 10f);
					SnowDust.Play();
					if (isAccelerating)
					{
						if (!isReversing)
						{
							SnowRoost.Play();
						}
						EmitTireRoostParticles(FrontSnowTireRoostList, RearSnowTireRoostList, GameEntryPoint.EventManager.playerManager.drivetrain.transmissionForParticles, isReversing, longitudinalSlip, totalSpeed, wheelIndex);
					}
				}
			}
			// The index advances in the order of axles.allWheels, which the emit methods read as
			// front-left, front-right, rear-left, rear-right.
			wheelIndex++;
			// If any wheel is off the ground, the three dust sizes are overwritten with fixed
			// values after every wheel, so these sizes win over any earlier per-wheel size.
			if (!axles.frontAxle.leftWheel.onGroundDown || !axles.frontAxle.rightWheel.onGroundDown || !axles.rearAxle.leftWheel.onGroundDown || !axles.rearAxle.rightWheel.onGroundDown)
			{
				GravelDustModule.startSize = 6f;
				SnowDustModule.startSize = 8f;
				TarmacSmokeModule.startSize = 6f;
			}
		}
	}

	/// <summary>
	/// Creates four puddle spray emitters at the same lowered wheel positions and shared offset as
	/// the tire roost. The right-side ones are rotated 180° so that they spray outward.
	/// </summary>
	private void SpawnPuddleSplashParticles()
	{
		PuddleSplashList = new List<ParticleSystem>();
		Vector3 frontLeftPosition = new Vector3(axles.frontAxle.leftWheel.pos.x, axles.frontAxle.leftWheel.pos.y - axles.frontAxle.leftWheel.radius / 2f, axles.frontAxle.leftWheel.pos.z);
		Vector3 frontRightPosition = new Vector3(axles.frontAxle.rightWheel.pos.x, axles.frontAxle.rightWheel.pos.y - axles.frontAxle.rightWheel.radius / 2f, axles.frontAxle.rightWheel.pos.z);
		Vector3 rearLeftPosition = new Vector3(axles.rearAxle.leftWheel.pos.x, axles.rearAxle.leftWheel.pos.y - axles.rearAxle.leftWheel.radius / 2f, axles.rearAxle.leftWheel.pos.z);
		Vector3 rearRightPosition = new Vector3(axles.rearAxle.rightWheel.pos.x, axles.rearAxle.rightWheel.pos.y - axles.rearAxle.rightWheel.radius / 2f, axles.rearAxle.rightWheel.pos.z);
		Vector3 roostOffset = new Vector3(0f, (0f - axles.frontAxle.leftWheel.radius) / 2f, (0f - axles.frontAxle.leftWheel.radius) / 2f);
		PuddleSplashList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("WaterPuddleSpray", DustPosition, frontLeftPosition, roostOffset));
		PuddleSplashList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("WaterPuddleSpray", DustPosition, frontRightPosition, roostOffset, rotate180: true));
		PuddleSplashList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("WaterPuddleSpray", DustPosition, rearLeftPosition, roostOffset));
		PuddleSplashList.Add(CarEffectPrefabSpawner.InstantiateWheelRoostParticleSystem("WaterPuddleSpray", DustPosition, rearRightPosition, roostOffset, rotate180: true));
	}

	/// <summary>
	/// Mirrors the car's brake effect state onto both front rotor spark systems. It does nothing
	/// until those systems exist and while brakeEffects is missing.
	/// </summary>
	private void UpdateBrakeSparkParticles()
	{
		if (BrakeRotorSparksList == null || GameEntryPoint.EventManager.playerManager.carDynamics.brakeEffects == null)
		{
			return;
		}
		if (GameEntryPoint.EventManager.playerManager.carDynamics.brakeEffects.ShouldEmitSparks())
		{
			foreach (ParticleSystem brakeRotorSparks in BrakeRotorSparksList)
			{
				brakeRotorSparks.Play();
			}
		}
		else
		{
			foreach (ParticleSystem brakeRotorSparks in BrakeRotorSparksList)
			{
				brakeRotorSparks.Stop();
			}
		}
	}

	/// <summary>
	/// Clear removes particles already in flight, then the stops halt further emission and silence
	/// the steam and splash sounds.
	/// </summary>
	public void ResetParticlesForRestart()
	{
		ClearAllParticles();
		StopParticles();
		StopParticleSFX();
	}

	/// <summary>
	/// Removes all live particles at once. It iterates the per-wheel lists without null checks, so
	/// UpdateParticles must already have run.
	/// </summary>
	public void ClearAllParticles()
	{
		EngineSteam.Clear();
		EngineFire.Clear();
		EngineFireSmoke.Clear();
		Exhaust1.Clear();
		if (Exhaust2 != null)
		{
			Exhaust2.Clear();
		}
		GrassRoost.Clear();
		GravelRoost.Clear();
		SnowRoost.Clear();
		TarmacRoost.Clear();
		GravelDust.Clear();
		SnowDust.Clear();
		TarmacSmoke.Clear();
		TarmacSmoke.Clear();
		// The same set of lists that StopAllTireRoost walks, plus the puddle sprays.
		foreach (ParticleSystem frontTarmacTireRoost in FrontTarmacTireRoostList)
		{
			frontTarmacTireRoost.Clear();
		}
		foreach (ParticleSystem rearTarmacTireRoost in RearTarmacTireRoostList)
		{
			rearTarmacTireRoost.Clear();
		}
		foreach (ParticleSystem frontSnowTireRoost in FrontSnowTireRoostList)
		{
			frontSnowTireRoost.Clear();
		}
		foreach (ParticleSystem rearSnowTireRoost in RearSnowTireRoostList)
		{
			rearSnowTireRoost.Clear();
		}
		foreach (ParticleSystem frontGravelTireRoost in FrontGravelTireRoostList)
		{
			frontGravelTireRoost.Clear();
		}
		foreach (ParticleSystem rearGravelTireRoost in RearGravelTireRoostList)
		{
			rearGravelTireRoost.Clear();
		}
		foreach (ParticleSystem puddleSplash in PuddleSplashList)
		{
			puddleSplash.Clear();
		}
		WaterSplash.Clear();
		Sparks.Clear();
		CarDebris.Clear();
	}

	/// <summary>
	/// Stops the surface effects. The tire roost and puddle lists are touched only once they exist,
	/// which is tested on the front gravel list because all of them are created together on the
	/// first update.
	/// </summary>
	private void StopParticles()
	{
		StopAllRoost();
		StopAllDustAndSmoke();
		if (FrontGravelTireRoostList != null)
		{
			StopAllTireRoost();
		}
	}

	/// <summary>
	/// Stops the engine, exhaust, splash, spark and brake-spark effects.
	/// </summary>
	private void StopMiscParticles()
	{
		EngineSteam.Stop();
		EngineFire.Stop();
		EngineFireSmoke.Stop();
		Exhaust1.Stop();
		if (Exhaust2 != null)
		{
			Exhaust2.Stop();
		}
		WaterSplash.Stop();
		Sparks.Stop();
		// Debris is cleared instead of stopped, so debris already in flight disappears.
		CarDebris.Clear();
		// Before the first update the brake-spark list is null, so the method ends here.
		if (BrakeRotorSparksList == null)
		{
			return;
		}
		foreach (ParticleSystem brakeRotorSparks in BrakeRotorSparksList)
		{
			brakeRotorSparks.Stop();
		}
	}

	private void StopAllRoost()
	{
		GrassRoost.Stop();
		GravelRoost.Stop();
		SnowRoost.Stop();
		TarmacRoost.Stop();
	}

	/// <summary>
	/// Stops the shared dust and smoke systems. In rain these are the wet-mist systems.
	/// </summary>
	private void StopAllDustAndSmoke()
	{
		GravelDust.Stop();
		SnowDust.Stop();
		TarmacSmoke.Stop();
		TarmacSmoke.Stop();
	}

	private void StopAllTireRoost()
	{
		foreach (ParticleSystem frontGravelTireRoost in FrontGravelTireRoostList)
		{
			frontGravelTireRoost.Stop();
		}
		foreach (ParticleSystem rearGravelTireRoost in RearGravelTireRoostList)
		{
			rearGravelTireRoost.Stop();
		}
		foreach (ParticleSystem frontSnowTireRoost in FrontSnowTireRoostList)
		{
			frontSnowTireRoost.Stop();
		}
		foreach (ParticleSystem rearSnowTireRoost in RearSnowTireRoostList)
		{
			rearSnowTireRoost.Stop();
		}
		foreach (ParticleSystem frontTarmacTireRoost in FrontTarmacTireRoostList)
		{
			frontTarmacTireRoost.Stop();
		}
		foreach (ParticleSystem rearTarmacTireRoost in RearTarmacTireRoostList)
		{
			rearTarmacTireRoost.Stop();
		}
		foreach (ParticleSystem puddleSplash in PuddleSplashList)
		{
			puddleSplash.Stop();
		}
	}

	/// <summary>
	/// Aims and plays the tire roost for the wheel at wheelIndex, but only when that wheel is
	/// driven and on the ground. Other drivetrain values fall through the switch and play nothing.
	/// </summary>
	private void EmitTireRoostParticles(List<ParticleSystem> FrontTireRoost, List<ParticleSystem> RearTireRoost, Drivetrain.TransmissionForParticles transmission, bool isReversing, float longitudinalSlipVelo, float totalSpeed, int wheelIndex, bool ignorelongitudinalSlipVelo = false)
	{
		// Dry emission needs longitudinal slip above 1. Wet tarmac sets ignorelongitudinalSlipVelo
		// and bypasses this test.
		if (!(longitudinalSlipVelo > 1f) && !ignorelongitudinalSlipVelo)
		{
			return;
		}
		// All front emitters follow the front-left wheel's steering. For example, steering 0.5
		// with a 30° maximum gives a yaw of 15°, or 195° when reversing.
		foreach (ParticleSystem frontRoost in FrontTireRoost)
		{
			if (isReversing)
			{
				frontRoost.transform.localRotation = Quaternion.Euler(frontRoost.transform.localRotation.eulerAngles.x, axles.frontAxle.leftWheel.steering * axles.frontAxle.leftWheel.maxSteeringAngle + 180f, frontRoost.transform.localRotation.eulerAngles.z);
			}
			else
			{
				frontRoost.transform.localRotation = Quaternion.Euler(frontRoost.transform.localRotation.eulerAngles.x, axles.frontAxle.leftWheel.steering * axles.frontAxle.leftWheel.maxSteeringAngle, frontRoost.transform.localRotation.eulerAngles.z);
			}
		}
		// Rear emitters do not steer. They face backward (0°) or are flipped to 180° when
		// reversing.
		foreach (ParticleSystem rearRoost in RearTireRoost)
		{
			if (isReversing)
			{
				rearRoost.transform.localRotation = Quaternion.Euler(rearRoost.transform.localRotation.eulerAngles.x, 180f, rearRoost.transform.localRotation.eulerAngles.z);
			}
			else
			{
				rearRoost.transform.localRotation = Quaternion.Euler(rearRoost.transform.localRotation.eulerAngles.x, 0f, rearRoost.transform.localRotation.eulerAngles.z);
			}
		}
		// Front indices 0 and 1 and rear indices 0 and 1 are left and right, matching wheelIndex 0
		// to 3.
		switch (transmission)
		{
		case Drivetrain.TransmissionForParticles.FWD:
			if (axles.frontAxle.leftWheel.onGroundDown && wheelIndex == 0)
			{
				FrontTireRoost[0].Play();
			}
			if (axles.frontAxle.rightWheel.onGroundDown && wheelIndex == 1)
			{
				FrontTireRoost[1].Play();
			}
			break;
		case Drivetrain.TransmissionForParticles.RWD:
			if (axles.rearAxle.leftWheel.onGroundDown && wheelIndex == 2)
			{
				RearTireRoost[0].Play();
			}
			if (axles.rearAxle.rightWheel.onGroundDown && wheelIndex == 3)
			{
				RearTireRoost[1].Play();
			}
			break;
		// In this chain only the branch whose wheelIndex matches can fire, so each call plays at
		// most one emitter.
		case Drivetrain.TransmissionForParticles.AWD:
			if (axles.frontAxle.leftWheel.onGroundDown && wheelIndex == 0)
			{
				FrontTireRoost[0].Play();
			}
			else if (axles.frontAxle.rightWheel.onGroundDown && wheelIndex == 1)
			{
				FrontTireRoost[1].Play();
			}
			else if (axles.rearAxle.leftWheel.onGroundDown && wheelIndex == 2)
			{
				RearTireRoost[0].Play();
			}
			else if (axles.rearAxle.rightWheel.onGroundDown && wheelIndex == 3)
			{
				RearTireRoost[1].Play();
			}
			break;
		}
	}

	/// <summary>
	/// Plays the spray at the same index as the wheel if that wheel is on the ground. An airborne
	/// wheel plays nothing.
	/// </summary>
	private void EmitPuddleSplashParticles(float totalSpeed, int wheelIndex)
	{
		if (axles.frontAxle.leftWheel.onGroundDown && wheelIndex == 0)
		{
			PuddleSplashList[0].Play();
		}
		else if (axles.frontAxle.rightWheel.onGroundDown && wheelIndex == 1)
		{
			PuddleSplashList[1].Play();
		}
		else if (axles.rearAxle.leftWheel.onGroundDown && wheelIndex == 2)
		{
			PuddleSplashList[2].Play();
		}
		else if (axles.rearAxle.rightWheel.onGroundDown && wheelIndex == 3)
		{
			PuddleSplashList[3].Play();
		}
	}

	/// <summary>
	/// Stops the two looping effect sounds by ID. Update calls this whenever it stops the
	/// particles.
	/// </summary>
	private void StopParticleSFX()
	{
		AudioController.Stop(AudioItemIDConstants.SFX_Engine_Steam_Hiss);
		AudioController.Stop(AudioItemIDConstants.SFX_Water_Splash_Loop);
	}

	/// <summary>
	/// Engine steam appears only when both the engine and the radiator are below 60% condition and
	/// the car moves slower than 3 m/s along its forward axis.
	/// </summary>
	private void UpdateEngineSmoke(float forwardSpeed)
	{
		if (GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(RepairsManagerUI.SystemToRepair.ENGINE) < 0.6f && GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(RepairsManagerUI.SystemToRepair.RADIATOR) < 0.6f && forwardSpeed < 3f)
		{
			EngineSteam.Play();
			// The hiss is started only when it is not already playing, so calling this every frame
			// does not restart the loop.
			if (!AudioController.IsPlaying(AudioItemIDConstants.SFX_Engine_Steam_Hiss))
			{
				AudioController.Play(AudioItemIDConstants.SFX_Engine_Steam_Hiss);
			}
		}
		else
		{
			EngineSteam.Stop();
			AudioController.Stop(AudioItemIDConstants.SFX_Engine_Steam_Hiss);
		}
	}

	/// <summary>
	/// Returns true while both the engine and the radiator are at zero condition or below.
	/// UpdateParticles uses this to skip the steam update.
	/// </summary>
	private bool UpdateEngineFire(float forwardSpeed)
	{
		if (GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(RepairsManagerUI.SystemToRepair.ENGINE) <= 0f && GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(RepairsManagerUI.SystemToRepair.RADIATOR) <= 0f)
		{
			EngineFire.Play();
			EngineFireSmoke.Play();
			return true;
		}
		EngineFire.Stop();
		EngineFireSmoke.Stop();
		return false;
	}

	private void UpdateEngineExhaust(float zSpeed)
	{
		// The exhaust runs only when forward speed is below 0.5 m/s.
		if (zSpeed < 0.5f)
		{
			Exhaust1.Play();
			if (Exhaust2 != null)
			{
				Exhaust2.Play();
			}
			return;
		}
		Exhaust1.Stop();
		if (Exhaust2 != null)
		{
			Exhaust2.Stop();
		}
	}

	/// <summary>
	/// Frame throttle: it returns false once per interval of accumulated time and true otherwise.
	/// </summary>
	private bool SkipFrames()
	{
		currenttime += Time.deltaTime;
		if (currenttime >= interval)
		{
			// Resetting to zero drops any excess time. At 60 fps, with about 0.0167 s per call, it
			// returns false roughly once every six or seven calls.
			currenttime = 0f;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Starts a backfire flash. Each call runs its own coroutine, so overlapping calls run
	/// independently.
	/// </summary>
	public void PlayExhaustParticle(int particleCount)
	{
		StartCoroutine(ShowExhaustBackfire());
	}

	/// <summary>
	/// Plays every backfire system and light, waits a random delay picked by car class, then turns
	/// them all off.
	/// </summary>
	private IEnumerator ShowExhaustBackfire()
	{
		foreach (ParticleSystem exhaustBackfire in ExhaustBackfireList)
		{
			exhaustBackfire.Play();
		}
		foreach (Light exhaustLights in ExhaustLightsList)
		{
			exhaustLights.enabled = true;
		}
		// Classes not listed keep 0.1 to 0.13 s. GROUP_A has the widest range, 0.12 to 0.5 s.
		float minDelay = 0.1f;
		float maxDelay = 0.13f;
		if (GameModeManager.GetSeasonDataCurrentGameMode().CarClass == Car.CarClass.GROUP_3)
		{
			minDelay = 0.1f;
			maxDelay = 0.14f;
		}
		else if (GameModeManager.GetSeasonDataCurrentGameMode().CarClass == Car.CarClass.GROUP_4)
		{
			minDelay = 0.12f;
			maxDelay = 0.16f;
		}
		else if (GameModeManager.GetSeasonDataCurrentGameMode().CarClass == Car.CarClass.GROUP_B)
		{
			minDelay = 0.12f;
			maxDelay = 0.26f;
		}
		else if (GameModeManager.GetSeasonDataCurrentGameMode().CarClass == Car.CarClass.GROUP_S)
		{
			minDelay = 0.12f;
			maxDelay = 0.31f;
		}
		else if (GameModeManager.GetSeasonDataCurrentGameMode().CarClass == Car.CarClass.GROUP_A)
		{
			minDelay = 0.12f;
			maxDelay = 0.5f;
		}
		// Random.Range on floats picks a delay anywhere between the two bounds.
		yield return new WaitForSeconds(Random.Range(minDelay, maxDelay));
		foreach (Light exhaustLights in ExhaustLightsList)
		{
			exhaustLights.enabled = false;
		}
		foreach (ParticleSystem exhaustBackfire in ExhaustBackfireList)
		{
			exhaustBackfire.Stop();
		}
	}

	/// <summary>
	/// On first impact, uses the first contact point to show either snow/grass puffs or sparks and
	/// debris.
	/// </summary>
	public void CollisionEnter(Collision collInfo)
	{
		ContactPoint contactPoint = collInfo.contacts[0];
		Vector3 point = contactPoint.point;
		bool showSparks = true;
		// A snow or grass material on a collider whose tag does not qualify for crash effects
		// gives ten puffs and ten clumps instead of sparks.
		if (collInfo.collider.sharedMaterial != null && (collInfo.collider.sharedMaterial.name.Contains("Snow") || collInfo.collider.sharedMaterial.name.Contains("Grass")) && !CollisionSoundEffects.CheckIfShowCrashEffects(collInfo.gameObject.tag))
		{
			showSparks = false;
			SnowCrashDust.Emit(10);
			SnowCrashBalls.Emit(10);
			SnowCrashDust.gameObject.transform.position = (SnowCrashBalls.gameObject.transform.position = point);
		}
		// Speed comes from playerManager's rigidbody, converted into this object's local space.
		Vector3 localVelocity = base.transform.InverseTransformDirection(GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity);
		float totalSpeed = Mathf.Abs(localVelocity.magnitude);
		// Crash effects need a qualifying tag and a speed above 2. Sparks follow the showSparks
		// flag, while debris is emitted regardless.
		if (CollisionSoundEffects.CheckIfShowCrashEffects(collInfo.gameObject.tag) && totalSpeed > 2f)
		{
			Sparks.gameObject.transform.position = (CarDebris.gameObject.transform.position = (SparksLight.gameObject.transform.position = point));
			if (showSparks)
			{
				Sparks.Emit(10);
			}
			CarDebris.Emit(20);
		}
	}

	/// <summary>
	/// During sustained contact, emits small bursts of sparks and debris for strong contacts whose
	/// normal faces mostly upward, and switches the spark light on or off.
	/// </summary>
	public void CollisionStay(Collision collInfo)
	{
		bool showSparks = true;
		Vector3 localVelocity = base.transform.InverseTransformDirection(CarRigidBody.velocity);
		float totalSpeed = Mathf.Abs(localVelocity.magnitude);
		Vector3 normal = collInfo.contacts[0].normal;
		if (collInfo.collider.sharedMaterial != null && (collInfo.collider.sharedMaterial.name.Contains("Snow") || collInfo.collider.sharedMaterial.name.Contains("Grass")) && !CollisionSoundEffects.CheckIfShowCrashEffects(collInfo.gameObject.tag))
		{
			showSparks = false;
		}
		// At 2 m/s or less nothing is emitted, and the spark light is left as it is.
		if (!(totalSpeed > 2f))
		{
			return;
		}
		Vector3 impulse = collInfo.impulse;
		// A dot product above 0.5 means the contact normal lies within 60° of straight up.
		if (impulse.magnitude > 2f && Vector3.Dot(collInfo.contacts[0].normal, Vector3.up) > 0.5 && CollisionSoundEffects.CheckIfShowCrashEffects(collInfo.gameObject.tag))
		{
			ContactPoint contactPoint = collInfo.contacts[0];
			Vector3 point = contactPoint.point;
			Sparks.gameObject.transform.position = (CarDebris.gameObject.transform.position = (SparksLight.gameObject.transform.position = point));
			if (showSparks)
			{
				Sparks.Emit(10);
			}
			CarDebris.Emit(1);
			// On a tagged road with the normal within about 45° of vertical, the light is switched
			// off and the method returns before the impulse check.
			if (collInfo.contacts[0].otherCollider.gameObject.CompareTag("Road") && normal.y > 0.707f)
			{
				SparksLight.enabled = false;
				return;
			}
			impulse = collInfo.impulse;
			// Only very hard contacts, with an impulse above 100, light up the sparks. Snow and
			// grass contacts never do.
			if (impulse.magnitude > 100f && showSparks)
			{
				SparksLight.enabled = true;
			}
		}
	}

	/// <summary>
	/// Ends any spark light left on by CollisionStay.
	/// </summary>
	public void CollisionExit(Collision collInfo)
	{
		SparksLight.enabled = false;
	}
}
