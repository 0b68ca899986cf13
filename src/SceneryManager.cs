/*
 * Sets up a stage's look and sound from the current stage's weather and area. It picks one weather
 * GameObject, plays the matching ambience, and copies that object's CustomEffectsForWeather
 * settings into Unity's global ambient, skybox and fog settings. Init runs at most once per
 * instance and drives InitWeather, which also switches emission on window materials, rain keywords
 * on road renderers and the vegetation system's sun light. The road query methods read material
 * properties from the road piece named 1. IsRaining and IsSnowing read the stage data directly,
 * not the Weather field.
 */
using System.Collections.Generic;
using UnityEngine;
using AwesomeTechnologies.VegetationSystem;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.Rendering;


/// <summary>
/// The component also runs in edit mode, so Start checks Application.isPlaying and the weather
/// setup happens only in play mode.
/// </summary>
[ExecuteInEditMode]
public class SceneryManager : MonoBehaviour
{

    [Header("Conditions")]
    public ConditionTypes.Weather Weather;   
    private List<GameObject> LightObjects = new List<GameObject>();

    public Color FogColor;

    //General
    [Header("General Locations Weather")]
    public GameObject GeneralMorning;
    /// <summary>
    /// With GeneralMorning above, the General objects serve FINLAND, SARDINIA, JAPAN and GERMANY.
    /// GetWeatherGameObject picks one of them by weather.
    /// </summary>
    public GameObject GeneralAfternoon;
    public GameObject GeneralSunset;
    public GameObject GeneralRain;
    public GameObject GeneralNight;
    public GameObject GeneralFog;


    //Snow
    [Header("Snow Locations Weather")]
    public GameObject SnowMorning;
    /// <summary>
    /// With SnowMorning above, the Snow objects are used only for NORWAY, where SnowLocSnow answers
    /// the Snow weather.
    /// </summary>
    public GameObject SnowAfternoon;
    public GameObject SnowSunset;
    public GameObject SnowLocSnow;
    public GameObject SnowNight;
    public GameObject SnowFog;


    //Physics Materials
    [Header("Physics Materials")]
    public PhysicMaterial TarmacDry;
    public PhysicMaterial TarmacWet;
    public PhysicMaterial Grass;
    public PhysicMaterial Gravel;
    public PhysicMaterial Offroad;
    public PhysicMaterial Snow;
    public PhysicMaterial SnowOff;


    //Initialization
    bool isInitialized = false;

    // Use this for initialization
    void Start()
    {
        // In edit mode Start stops here, so editing the scene never plays ambience or changes
        // RenderSettings through Start.
        if (!Application.isPlaying)
        {
            return;
        }
        Init();
    }

    public void Init()
    {
        // Repeated calls apply the weather only once. The flag is set before InitWeather runs, so
        // if InitWeather throws, a later call does not retry it.
        if(isInitialized)
        {
            return;
        }

        isInitialized = true;
        
        // Weather and area both come from the current stage of the current game mode's rally data.
        InitWeather(GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather, GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Area);
    }
    void InitWeather(ConditionTypes.Weather savedWeather, AreaManager.Areas area)
    {

        Weather = savedWeather;
        //Setting weather condition from saved data
        GameObject weatherGameObj = GetWeatherGameObject(savedWeather, area);

        //initialize all materials with nighttime emissive colors to be on
        InitializeMaterialsForNightTime(savedWeather);

        // IsRaining, called inside, reads the stage again instead of using savedWeather. The road
        // keywords match the chosen object only because Init passes that same stage weather.
        InitializeRoadForPuddles();

        // Moves up two levels from the chosen object and deactivates every CustomEffectsForWeather
        // found below that ancestor, so one weather variant stays on. The chosen object needs a
        // parent and a grandparent. Without includeInactive, GetComponentsInChildren returns only
        // components on active objects.
        foreach(CustomEffectsForWeather er in weatherGameObj.transform.parent.parent.GetComponentsInChildren<CustomEffectsForWeather>())
        {
            er.gameObject.SetActive(false);
        }
        // The chosen object is activated after the sweep, which would otherwise switch it off
        // again.
        weatherGameObj.SetActive(true);

        //Set custom variables
        CustomEffectsForWeather customWeatherDetails = weatherGameObj.GetComponent<CustomEffectsForWeather>();


        //Lighting Settings
        if (customWeatherDetails.IsUsingSkyboxAmbientColor)
        {
            // Skybox ambient scales the sky's contribution by ambientSkyBoxAmount. Otherwise
            // Trilight mode is used and ambientLight supplies its sky colour.
            RenderSettings.ambientMode = AmbientMode.Skybox;
            RenderSettings.ambientIntensity = customWeatherDetails.ambientSkyBoxAmount;
        } else 
        {
            RenderSettings.ambientMode = AmbientMode.Trilight;
            RenderSettings.ambientLight = customWeatherDetails.AmbientColor;
        }


        //Skybox Settings
        RenderSettings.skybox = customWeatherDetails.SkyboxMaterial;
        // The assigned skybox material's _GroundColor gets the same FogColor that the fog settings
        // below use.
        RenderSettings.skybox.SetColor("_GroundColor", customWeatherDetails.FogColor);

        //Fog Settings
        RenderSettings.fog = customWeatherDetails.isFogEnabled;
        // Fog parameters are written only when fog is on. With fog off, the mode, density, colour
        // and distances left from earlier stay in RenderSettings.
        if (customWeatherDetails.isFogEnabled)
        {
            // A fogmode outside these three cases leaves RenderSettings.fogMode as it was.
            switch(customWeatherDetails.fogmode)
            {
                case CustomEffectsForWeather.FogModes.Linear:
                    RenderSettings.fogMode = FogMode.Linear;
                    break;
                case CustomEffectsForWeather.FogModes.Exponential:
                    RenderSettings.fogMode = FogMode.Exponential;
                    break;
                case CustomEffectsForWeather.FogModes.ExponentialSquared:
                    RenderSettings.fogMode = FogMode.ExponentialSquared;
                    break;               
            }
            // Density affects the exponential modes and start and end distances affect Linear, but
            // all four are written whatever the mode.
            RenderSettings.fogDensity = customWeatherDetails.FogDensity;
            RenderSettings.fogColor = customWeatherDetails.FogColor;
            RenderSettings.fogStartDistance = customWeatherDetails.FogStartDistance;
            RenderSettings.fogEndDistance = customWeatherDetails.FogEndDistance;

            // The main camera must carry a PostProcessLayer. Only that layer's skybox exclusion
            // for fog is set here.
            var fog = GameEntryPoint.PanelManager.mainCamera.GetComponent<PostProcessLayer>().fog;
            fog.excludeSkybox = customWeatherDetails.IsSkyboxExcludedFromFog;

        }

        // A missing vegetation system only logs and returns. This is the last step, so everything
        // above has already been applied.
        if (GameObject.Find("VegetationStudioPro/VegetationSystemPro") == null)
        {
            Debug.LogWarning("Warning: Cannot find VegetationSystemPro object to set quality settings");
            return;
        }
        VegetationSystemPro vspScript = GameObject.Find("VegetationStudioPro/VegetationSystemPro").GetComponent<VegetationSystemPro>();
        if (vspScript != null)
        {
                        
            // Lights are queried after the weather object was activated, so isActiveAndEnabled can
            // be true. If several active lights cast shadows, the last one found becomes
            // SunDirectionalLight.
            foreach (Light light in weatherGameObj.GetComponentsInChildren<Light>())
            {
                if (light.shadows != UnityEngine.LightShadows.None)
                {
                    if (light.isActiveAndEnabled)
                    {
                        vspScript.SunDirectionalLight = light;                        
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects the Renderer of each direct child of the road and connection groups, since a
    /// foreach over a Transform does not recurse. Both groups must exist at these paths, because
    /// GameObject.Find returns null otherwise.
    /// </summary>
    void InitializeRoadForPuddles()
    {
        GameObject roadObjects = GameObject.Find("Road Network/Road Objects");
        List<Renderer> rendList = new List<Renderer>();
        foreach (Transform child in roadObjects.transform)
        {
            rendList.Add(child.GetComponent<Renderer>());
        }

        GameObject roadConnectionObjects = GameObject.Find("Road Network/Connection Objects");
        foreach (Transform child in roadConnectionObjects.transform)
        {
            rendList.Add(child.GetComponent<Renderer>());
        }

        //If weather is rain shader keywords are set on, for puddles
        foreach(Renderer rend in rendList)
        {
            // IsRaining runs for each renderer but reads the same stage value every time, so all
            // renderers end up in the same keyword state.
            if (IsRaining())
            {
                rend.material.EnableKeyword("_RAIN_ON");
                rend.material.EnableKeyword("_RAINSMOOTHNESS_ON");
            } else
            {
                rend.material.DisableKeyword("_RAIN_ON");
                rend.material.DisableKeyword("_RAINSMOOTHNESS_ON");
            }
            
        }        
    }

    /// <summary>
    /// Reads _Color0 from the material of the road piece at Road Objects/1. If that object is
    /// absent, it logs an error and returns black.
    /// </summary>
    public Color GetRoadColor()
    {
        if (GameObject.Find("Road Network/Road Objects/1"))
        {
            Renderer tempRend = GameObject.Find("Road Network/Road Objects/1").GetComponent<Renderer>();
            return tempRend.material.GetColor("_Color0");
        }
        else
        {
            Debug.LogError("can't find road for getting road color");
            return Color.black;
        }
    }

    /// <summary>
    /// Reads the tiling of the same road piece. Example: _XTiling 4 and _ZTiling 20 give (4, 20).
    /// Returns Vector2.zero if the piece is missing.
    /// </summary>
    public Vector2 GetRoadPuddleUVTilingScale()
    {
        if (GameObject.Find("Road Network/Road Objects/1"))
        {
            Renderer tempRend = GameObject.Find("Road Network/Road Objects/1").GetComponent<Renderer>();
            float XScale = tempRend.material.GetFloat("_XTiling");
            float ZScale = tempRend.material.GetFloat("_ZTiling");

            return new Vector2(XScale, ZScale);
        }
        else
        {
            Debug.LogError("can't find road for getting road color");
            return Vector2.zero;
        }
    }

    /// <summary>
    /// Returns _PuddleStep from the same road piece, or 0 with an error log if the piece cannot be
    /// found.
    /// </summary>
    public float GetRoadPuddleStep()
    {
        if (GameObject.Find("Road Network/Road Objects/1"))
        {
            Renderer tempRend = GameObject.Find("Road Network/Road Objects/1").GetComponent<Renderer>();
            return tempRend.material.GetFloat("_PuddleStep");
        }
        else
        {
            Debug.LogError("can't find road for getting road color");
            return 0;
        }
    }

    /// <summary>
    /// Turns _EMISSION_ON on for every Material under Resources/Materials/Props/Windows when the
    /// weather is Night, and off for any other weather.
    /// </summary>
    void InitializeMaterialsForNightTime(ConditionTypes.Weather savedWeather)
    {
        //Set emission for night time materials
        string keyword = "_EMISSION_ON";

        Object[] materialsFromRes = Resources.LoadAll("Materials/Props/Windows", typeof(Material));
        foreach (Material mat in materialsFromRes)
        {
            if (savedWeather == ConditionTypes.Weather.Night)
            {
                mat.EnableKeyword(keyword);
            } else
            {
                mat.DisableKeyword(keyword);
            }
        }

        //turn instanced rendering off if night for some reason it looks weird on night
        if (savedWeather == ConditionTypes.Weather.Night)
        {
            // Terrain.activeTerrain must exist here. Every weather other than Night turns
            // instancing back on, so a night setting does not carry over to the next stage.
            Terrain.activeTerrain.drawInstanced = false;
        }
        else
        {
            Terrain.activeTerrain.drawInstanced = true;
        }

        //set the terrain to be "road layer" so traffic collides with it
        Terrain.activeTerrain.gameObject.layer = 8;
    }

    /// <summary>
    /// Maps area and weather to one assigned weather object and, as a side effect, starts the
    /// matching ambience, so any call to it plays audio. NORWAY uses the Snow objects and accepts
    /// Snow but not Rain. The other four areas use the General objects and accept Rain but not
    /// Snow. Any unlisted pair, or an area outside these five, throws. Example: JAPAN with Night
    /// gives GeneralNight with the Japan ambience, while FINLAND with Night gives GeneralNight with
    /// the crickets ambience.
    /// </summary>
    public GameObject GetWeatherGameObject(ConditionTypes.Weather savedWeather, AreaManager.Areas area)
    {

        GameObject weatherGameObj;
        switch (area)
        {
            case AreaManager.Areas.FINLAND:
            {
                switch (savedWeather)
                {
                    case ConditionTypes.Weather.Morning:
                        weatherGameObj = GeneralMorning;
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Finland);
                        break;
                    case ConditionTypes.Weather.Afternoon:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Finland);
                        weatherGameObj = GeneralAfternoon;
                        break;
                    case ConditionTypes.Weather.Sunset:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Finland);
                        weatherGameObj = GeneralSunset;
                        break;
                    case ConditionTypes.Weather.Rain:
                        weatherGameObj = GeneralRain;
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Rain);
                        break;
                    case ConditionTypes.Weather.Night:
                        weatherGameObj = GeneralNight;
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Night_Crickets);
                        break;
                    case ConditionTypes.Weather.Fog:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Finland);
                        weatherGameObj = GeneralFog;
                        break;
                    default:
                        // Only this branch puts the weather name into the exception message.
                        throw new System.Exception("Unknown weather type for area: " + savedWeather.ToString());
                }
            } break;
            case AreaManager.Areas.SARDINIA:
            {
                switch (savedWeather)
                {

                    case ConditionTypes.Weather.Morning:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Sardinia);
                        weatherGameObj = GeneralMorning;
                        break;
                    case ConditionTypes.Weather.Afternoon:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Sardinia);
                        weatherGameObj = GeneralAfternoon;
                        break;
                    case ConditionTypes.Weather.Sunset:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Sardinia);
                        weatherGameObj = GeneralSunset;
                        break;
                    case ConditionTypes.Weather.Rain:
                        weatherGameObj = GeneralRain;
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Rain);
                        break;
                    case ConditionTypes.Weather.Night:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Night_Crickets);
                        weatherGameObj = GeneralNight;
                        break;
                    case ConditionTypes.Weather.Fog:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Sardinia);
                        weatherGameObj = GeneralFog;
                        break;
                    default:
                        throw new System.Exception("Unknown weather type for area");
                }
            } break;
            case AreaManager.Areas.JAPAN:
            {
                switch (savedWeather)
                {
                    case ConditionTypes.Weather.Morning:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Japan);
                        weatherGameObj = GeneralMorning;
                        break;
                    case ConditionTypes.Weather.Afternoon:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Japan);
                        weatherGameObj = GeneralAfternoon;
                        break;
                    case ConditionTypes.Weather.Sunset:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Japan);
                        weatherGameObj = GeneralSunset;
                        break;
                    case ConditionTypes.Weather.Rain:
                        weatherGameObj = GeneralRain;
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Rain);
                        break;
                    case ConditionTypes.Weather.Night:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Japan);
                        weatherGameObj = GeneralNight;
                        break;
                    case ConditionTypes.Weather.Fog:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Japan);
                        weatherGameObj = GeneralFog;
                        break;
                    default:
                        throw new System.Exception("Unknown weather type for area");
                }
            } break;
            case AreaManager.Areas.NORWAY:
            {
                switch (savedWeather)
                {
                    case ConditionTypes.Weather.Morning:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Norway);
                        weatherGameObj = SnowMorning;
                        break;
                    case ConditionTypes.Weather.Afternoon:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Norway);
                        weatherGameObj = SnowAfternoon;
                        break;
                    case ConditionTypes.Weather.Sunset:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Norway);
                        weatherGameObj = SnowSunset;
                        break;
                    case ConditionTypes.Weather.Snow:
                        weatherGameObj = SnowLocSnow;
                        // Only Norway's Snow weather scales the returned ambience source to half
                        // volume.
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Norway).volume *= 0.5f;
                        break;
                    case ConditionTypes.Weather.Night:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Norway);
                        weatherGameObj = SnowNight;
                        break;
                    case ConditionTypes.Weather.Fog:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Norway);
                        weatherGameObj = SnowFog;
                        break;
                    default:
                        throw new System.Exception("Unknown weather type for area");
                }
            } break;
            case AreaManager.Areas.GERMANY:
            {
                switch (savedWeather)
                {
                    case ConditionTypes.Weather.Morning:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Germany);
                        weatherGameObj = GeneralMorning;
                        break;
                    case ConditionTypes.Weather.Afternoon:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Germany);
                        weatherGameObj = GeneralAfternoon;
                        break;
                    case ConditionTypes.Weather.Sunset:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Germany);
                        weatherGameObj = GeneralSunset;
                        break;
                    case ConditionTypes.Weather.Rain:
                        weatherGameObj = GeneralRain;
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Rain);
                        break;
                    case ConditionTypes.Weather.Night:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Night_Crickets);
                        weatherGameObj = GeneralNight;
                        break;
                    case ConditionTypes.Weather.Fog:
                        AudioController.PlayAmbienceSound(AudioItemIDConstants.AMBIENCE_Germany);
                        weatherGameObj = GeneralFog;
                        break;
                    default:
                        throw new System.Exception("Unknown weather type for area");
                }
            } break;
            default:
            {
                throw new System.Exception("Unknown area type");
            }            
        }
        // Every branch that does not throw assigns weatherGameObj, which is what lets this return
        // compile.
        return weatherGameObj;
    }

    //for each child object, check for lights components and then reduce their intensity
    void ApplyLightReductionEffectFromWeather(float reductionValue)
    {            
        // Intensity is multiplied, not set: two calls with 0.5 leave a light at 0.25 of its value.
        // Inactive list entries are skipped, and lights on inactive children of an active entry
        // are not collected.
        foreach ( GameObject go in LightObjects )
        {
            if(go.activeInHierarchy)
            {
                Light[] lights = go.GetComponentsInChildren<Light>();
                foreach (Light light in lights)
                {
                    light.intensity *= reductionValue;
                }
            }   
        }
    }


    /// <summary>
    /// Activates each entry whose name equals objectName and deactivates all others. If several
    /// entries share that name, all of them stay active.
    /// </summary>
    void EnableOnlyThisObjectInList(string objectName, List<GameObject> list)
    {
        foreach (GameObject go in list)
        {
            go.SetActive(objectName == go.name);
        }
    }

    /// <summary>
    /// Unlike the method above, this only activates matching entries and leaves the others as they
    /// are.
    /// </summary>
    void EnableThisObjectInList(string objectName, List<GameObject> list)
    {
        foreach (GameObject go in list)
        {
            if (objectName == go.name)
            {
                go.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Reads the stage data on every call instead of the Weather field, so it gives an answer even
    /// before Init has run.
    /// </summary>
    public bool IsRaining()
    {
        if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Rain)
        {
            return true;
        } else
        {
            return false;
        }
    }

    /// <summary>
    /// Uses the same stage lookup as IsRaining, compared against Snow.
    /// </summary>
    public bool IsSnowing()
    {
        if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Snow)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
