/*
 * Drives the visual effects of braking: the emission of the car's brake-light materials, two
 * spawned brake-light Lights and the glow of the front and rear brake-rotor materials. Awake finds
 * the components, collects every material whose name contains "BrakeLightEmissive" and loads the
 * rotor materials before ResetEverything writes to them. Each Update sets the light brightness
 * from the brake key and the night weather, then heats the rotors from braking and handbrake use
 * at speed, cools them, clamps them and writes the glow. OnDestroy puts the original emission
 * colours back, because these materials are shared.
 */
using System.Collections.Generic;
using UnityEngine;

public class BrakeEffects : MonoBehaviour {
	[HideInInspector]
	public CarController carController;
	[HideInInspector]
	public Drivetrain drivetrain;

	private MeshRenderer bodyMeshRenderer;
	private List<MeshRenderer> brakeLightMeshRenderers;

	//Brakelight materials
	private List<Material> brakeLightMaterials; // This should be a list of all mtials that contain a "BrakeLightEmissive" in the name

	//Brake rotor materials
	private Material brakeLamps;
	private Material brakeRotorsFront;
	private Material brakeRotorsRear;

	//Start values for the heateffect
	float startValue = 0;
	float BrakeTemperatureFront = 0f;
	float BrakeTemperatureRear = 0f;
	Color baseColorBrakeLight;
	Color MinEmissionColorBrakeRotor;
	Color MaxEmissionColorBrakeRotor;
	Color baseColorBrakeRotor;

	//Brake light ending lights
	public Transform LeftBrakeLightTransform, RightBrakeLightTransform;
	private bool isNightTime;

	private Light[] brakeLights;
	private const string PrefabName_BrakeLight = "BrakeLight";


	/// <summary>
	/// Sparks need a front rotor temperature above 16.67, wheel speed above 10 and the brake key
	/// held.
	/// </summary>
	public bool ShouldEmitSparks() {
		return BrakeTemperatureFront > 16.666666f && GameEntryPoint.EventManager.playerManager.drivetrain.wheelTireVelo > 10f && GameEntryPoint.EventManager.playerManager.carcontroller.brakeKey == true;
	}

	void Awake() {
		this.carController = this.transform.GetComponentInParent<CarController>();
		this.drivetrain = this.transform.GetComponentInParent<Drivetrain>();

		InitBrakeLightMeshes();

		InitBrakeRotorMaterials();

		if(brakeRotorsFront && brakeRotorsRear) {
			MaxEmissionColorBrakeRotor = new Color(1f, 0f, 0f);
			baseColorBrakeRotor = brakeRotorsFront.GetColor("_EmissionColor");
		} else {
			Debug.LogError("missing brake rotor materials");
		}

		ResetEverything();

		InitBrakeLights();
		isNightTime = GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Night;

	}

	public void ResetEverything() {
		BrakeTemperatureFront = 0f;
		BrakeTemperatureRear = 0f;

		// Both rotors start at the lowest clamp value rather than zero, the same floor Update
		// clamps to.
		BrakeTemperatureFront = minEmissionColor;
		BrakeTemperatureRear = minEmissionColor;
		brakeRotorsFront.SetColor("_EmissionColor", MaxEmissionColorBrakeRotor * Mathf.LinearToGammaSpace(BrakeTemperatureFront));
		brakeRotorsRear.SetColor("_EmissionColor", MaxEmissionColorBrakeRotor * Mathf.LinearToGammaSpace(BrakeTemperatureRear));
	}

	private void InitBrakeRotorMaterials() {
		brakeRotorsFront = Resources.Load<Material>("Materials/Cars/BrakeRotorGlowFront");
		brakeRotorsRear = Resources.Load<Material>("Materials/Cars/BrakeRotorGlowRear");
	}

	private void InitBrakeLightMeshes() {
		brakeLightMaterials = new List<Material>();

		// Searches three levels up so that renderers across the whole car body are scanned.
		MeshRenderer[] renderers = this.transform.parent.parent.parent.GetComponentsInChildren<MeshRenderer>();

		foreach(MeshRenderer meshRenderer in renderers) {
			// sharedMaterials are gathered, so later colour changes affect every renderer that
			// uses these materials.
			foreach(Material material in meshRenderer.sharedMaterials) {
				if(material.name.Contains("BrakeLightEmissive")) {
					brakeLightMaterials.Add(material);
				}
			}
		}

		if(brakeLightMaterials.Count == 0) {
			Debug.LogWarning("Can't find Material for brakelamps. Might not be in the Body mesh model or could be in a separate gameobject");
		}

		if(brakeLightMaterials.Count > 0) {
			// The first match supplies the base emission whose green and blue Update keeps and
			// OnDestroy restores.
			baseColorBrakeLight = brakeLightMaterials[0].GetColor("_EmissionColor");
		}
	}

	void InitBrakeLights() {
		if(LeftBrakeLightTransform == null || RightBrakeLightTransform == null) {
			Debug.LogWarning("Brake light transforms are null");
		}

		this.brakeLights = new Light[2];
		this.brakeLights[0] = CarEffectPrefabSpawner.InstantiateLight(PrefabName_BrakeLight, LeftBrakeLightTransform);
		this.brakeLights[1] = CarEffectPrefabSpawner.InstantiateLight(PrefabName_BrakeLight, RightBrakeLightTransform);

		// If no brake-light materials were found, Update never changes these intensities, so they
		// stay at this value.
		this.brakeLights[0].intensity = this.brakeLights[1].intensity = 0.1f;
	}


	const float minEmissionColor = -3F;
	const float maxEmissionColor = 25F;
	void Update() {
		if(brakeLightMaterials.Count > 0) {
			if(this.carController.brakeKey) {
				foreach(Material brakeMat in brakeLightMaterials) {
					// Only the red channel changes: 8.5 at night and 1.5 by day while braking, 0.9
					// when released.
					if(isNightTime) {
						brakeMat.SetColor("_EmissionColor", new Color(8.5F, this.baseColorBrakeLight.g, this.baseColorBrakeLight.b));
					} else {
						brakeMat.SetColor("_EmissionColor", new Color(1.5F, this.baseColorBrakeLight.g, this.baseColorBrakeLight.b));
					}
				}

				this.brakeLights[0].intensity = this.brakeLights[1].intensity = 1f;
			} else {
				foreach(Material brakeMat in brakeLightMaterials) {
					brakeMat.SetColor("_EmissionColor", new Color(0.9F, this.baseColorBrakeLight.g, this.baseColorBrakeLight.b));
				}

				this.brakeLights[0].intensity = this.brakeLights[1].intensity = 0.3f;
			}
		}

		//Heating the brake rotors
		if(brakeRotorsFront && brakeRotorsRear) {
			float absTyreVelo = Mathf.Abs(drivetrain.wheelTireVelo);
			// Heating happens only above a wheel speed of 10, and the front heats faster than the
			// rear: at speed 30 and a step of 0.02 s the front gains 0.3 and the rear 0.21 before
			// cooling.
			if(this.carController.brakeKey && drivetrain.wheelTireVelo > 10f) {
				BrakeTemperatureFront += Time.deltaTime * this.drivetrain.wheelTireVelo * 0.5f;
				BrakeTemperatureRear += Time.deltaTime * this.drivetrain.wheelTireVelo * 0.35f;
			}

			// The handbrake heats only the rear, at twice the rear foot-brake rate.
			if(this.carController.handbrakeInput > 0 && drivetrain.wheelTireVelo > 10) {
				BrakeTemperatureRear += Time.deltaTime * absTyreVelo * 0.7f;
			}

			//cooling rate
			BrakeTemperatureFront -= Time.deltaTime * 2f;
			// Cooling of 2 per second takes away 0.04 in a 0.02 s step, leaving net gains of 0.26
			// front and 0.17 rear in the example above.
			BrakeTemperatureRear -= Time.deltaTime * 2f;

			//clamping the values
			BrakeTemperatureFront = Mathf.Clamp(BrakeTemperatureFront, minEmissionColor, maxEmissionColor);
			// The clamp stops heat from building past 25, so after braking ends the rotors cool
			// within a bounded time.
			BrakeTemperatureRear = Mathf.Clamp(BrakeTemperatureRear, minEmissionColor, maxEmissionColor);

			//adding the properties
			brakeRotorsFront.SetColor("_EmissionColor", MaxEmissionColorBrakeRotor * Mathf.LinearToGammaSpace(BrakeTemperatureFront));
			brakeRotorsRear.SetColor("_EmissionColor", MaxEmissionColorBrakeRotor * Mathf.LinearToGammaSpace(BrakeTemperatureRear));
		}
	}

	void OnDestroy() {
		// Nothing is restored when no brake-light materials were found.
		if(brakeLightMaterials.Count > 0) {
			if(brakeRotorsFront) {
				foreach(Material brakeLightMat in brakeLightMaterials) {
					brakeLightMat.SetColor("_EmissionColor", baseColorBrakeLight);
				}

				brakeRotorsFront.SetColor("_EmissionColor", baseColorBrakeRotor);
				brakeRotorsRear.SetColor("_EmissionColor", baseColorBrakeRotor);
			}
		}
	}
}
