/*
 * Spawns a car's headlight from a prefab at HeadlightPosition and sets it up for the stage
 * weather, then lets callers dim it step by step. Init must run first: it creates the light and
 * its volumetric effect, records the chosen intensities as a baseline, and switches the emissive
 * headlight materials to match. ReduceHeadlightStrength then scales the intensities against that
 * baseline.
 */
using UnityEngine;

public class HeadlightManager : MonoBehaviour
{

	private Light StockLight;
    private HxVolumetricLight VolumetricLightEffect;
    public Transform HeadlightPosition;

    //original intensities
    private float OriginalIntensity_StockHeadlight;
    /// <summary>
    /// Baselines captured at the end of Init's lit branch; ReduceHeadlightStrength clamps between
    /// 10% and 100% of these.
    /// </summary>
    private float OriginalIntensity_VolumetricLightEffect;

    private const string PrefabName_HeadlightStock = "HeadLightStock";

    private bool headlightsOn;

    public void Init(ConditionTypes.Weather weather)
    {
        // Night, rain and fog turn the lights on; any other weather leaves both the light and the
        // volumetric effect disabled.
        headlightsOn = (weather == ConditionTypes.Weather.Night || weather == ConditionTypes.Weather.Rain || weather == ConditionTypes.Weather.Fog);

        StockLight = CarEffectPrefabSpawner.InstantiateLight (PrefabName_HeadlightStock, this.HeadlightPosition);
        VolumetricLightEffect = StockLight.GetComponent<HxVolumetricLight>();
		StockLight.enabled = VolumetricLightEffect.enabled = headlightsOn;
        
        if (headlightsOn)
        {
            // The rain and fog checks below run after this one, so in those weathers their
            // intensities replace the 2.2 set here.
            if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Area == AreaManager.Areas.NORWAY)
            {
                print("Dimming headlight for a Snow area level");
                StockLight.intensity = 2.2f;
            }

            if (weather == ConditionTypes.Weather.Rain) 
            {
                print("Dimming headlight for a rain area level");
                StockLight.intensity = 1.7f;
                VolumetricLightEffect.Intensity = 0.09f;
            }
            else if (weather == ConditionTypes.Weather.Fog) 
            {
                print("Dimming headlight for a fog area level");
                StockLight.intensity = 0.4f;
                StockLight.enabled = VolumetricLightEffect.enabled = true;
                VolumetricLightEffect.Intensity = 0.09f;
            }
            
            // Recorded after all overrides, so the baseline is the weather-adjusted intensity
            // rather than the prefab's own value.
            OriginalIntensity_StockHeadlight = StockLight.intensity;
            OriginalIntensity_VolumetricLightEffect = VolumetricLightEffect.Intensity;
        }

        InitLightMaterials(headlightsOn);
    }

	private void InitLightMaterials(bool SetHeadlightsOn)
	{
		string EMISSION = "_EMISSION";

		// Materials loaded from Resources are shared assets, so toggling the emission keyword
		// affects every renderer that uses these materials.
		Object[] headlightsArray = Resources.LoadAll("Materials/Cars/WhiteHeadlightEmissive", typeof(Material));
		foreach (Material HeadlightMaterial in headlightsArray) {
			if (SetHeadlightsOn) {
				HeadlightMaterial.EnableKeyword(EMISSION);
			} else {
				HeadlightMaterial.DisableKeyword(EMISSION);
			}
		}
	}

    public void ReduceHeadlightStrength()
    {
        if (this.headlightsOn)
        {
            // Each call cuts intensity by 10%, floored at 10% of the baseline: from a rain
            // baseline of 1.7, calls give 1.53, then 1.377, and so on down to 0.17.
            StockLight.intensity = Mathf.Clamp(StockLight.intensity * 0.9f, OriginalIntensity_StockHeadlight * 0.1f, OriginalIntensity_StockHeadlight);
            VolumetricLightEffect.Intensity = Mathf.Clamp(VolumetricLightEffect.Intensity * 0.9f, OriginalIntensity_VolumetricLightEffect * 0.1f, OriginalIntensity_VolumetricLightEffect);
            print("new StockLight intensity: " + StockLight.intensity);
            print("new VolumetricLightEffect intensity: " + VolumetricLightEffect.Intensity);
        }

        

    }
}
