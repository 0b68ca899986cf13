/*
 * Drives the player car's dirt and livery look from the dirtyness value stored on the selected car
 * in the season data. The constructor finds the car shader and the car's shared material, then
 * loads the livery and dirt textures, tints the dirt by road surface and sets wheel smoothness for
 * the weather. While the car is driven, UpdateDirtTextures raises dirtyness. Every change goes
 * through SetCarDirtyness, which stores the clamped value, can mirror it into aerodynamics damage
 * and pushes it to the materials. Start-of-stage and end-of-stage values are kept so the dirt can
 * be restored to either.
 */
using UnityEngine;

public class CarMaterialManager
{          
    private Color RoadSurfaceColor;
    private Color COLOR_BROWN = new Color(0.8039216f, 0.52156866f, 0.24705882f);

    private Shader carShader1;

    /// <summary>
    /// Shared material of the first renderer found under the player object that uses the car
    /// shader. Values set on it reach every renderer sharing it, not a per-object copy.
    /// </summary>
    private Material CarDirtMaterial_NonInstance;
    
    private Color InitialWheelTireColor;
    private Color InitialWheelRimColor;

    private float InitialCarDirtyness;
    /// <summary>
    /// Init sets this to -1. If SetCarDirtinessToEndOfStage runs before OnStageOver, that -1 is
    /// clamped and the car is set to 0 dirt.
    /// </summary>
    private float CarDirtynessAtEndOfStage;

    private MeshRenderer[] WheelMeshes;

    /// <summary>
    /// Init must run first, because loading relies on the shader and the shared material it finds.
    /// Loading in turn fills the wheel array that every later dirt update reads.
    /// </summary>
    public CarMaterialManager(GameObject playerObject, Location location)
    {
        Init(playerObject);
        LoadLiveryAndDirtTextures(playerObject, location);
    }    

    public void Init(GameObject playerObject)
    {        
        carShader1 = Shader.Find("Custom/CarShader1");

        // Takes the start-of-stage value from the selected car's stored dirtyness;
        // RevertCarDirtynessToStartOfStage restores this value.
        InitialCarDirtyness =  GetDirtyness();
        CarDirtynessAtEndOfStage = -1f;

        foreach (MeshRenderer renderer in playerObject.transform.GetComponentsInChildren<MeshRenderer>())
        {
            if (renderer.sharedMaterial.shader.name == carShader1.name)
            {
                CarDirtMaterial_NonInstance = renderer.sharedMaterial;
                break;
            }
        }
    }

    public void UpdateDirtTextures(GameObject playerObject)
    {
        Vector3 localVelocity = Vector3.zero;
        localVelocity = playerObject.transform.InverseTransformDirection(playerObject.GetComponent<Rigidbody>().velocity);

        // Dirt builds only while the car moves faster than 5 in the rigidbody's velocity units, at
        // deltaTime/1020 per frame. Going from clean to fully dirty therefore takes 1020 seconds
        // of such driving, and each step also updates aerodynamics damage.
        if (localVelocity.magnitude > 5)
        {
            SetCarDirtyness(GetDirtyness() + (Time.deltaTime / 1020), true);
        }
    }

    public void LoadLiveryAndDirtTextures(GameObject playerObject, Location location)
    {
        SetRoadColor(location);

        WheelMeshes = new MeshRenderer[4];
        WheelMeshes[0] = playerObject.transform.Find("Wheels/WheelFL/WheelFL/w0").GetComponent<MeshRenderer>();
        WheelMeshes[1] = playerObject.transform.Find("Wheels/WheelFR/WheelFR/w1").GetComponent<MeshRenderer>();
        WheelMeshes[2] = playerObject.transform.Find("Wheels/WheelRL/WheelRL/w2").GetComponent<MeshRenderer>();
        WheelMeshes[3] = playerObject.transform.Find("Wheels/WheelRR/WheelRR/w3").GetComponent<MeshRenderer>();

        //if shader is car shader, set its dirtyness from the car performance struct
        foreach (Material mat in WheelMeshes[0].sharedMaterials)
        {
            if (mat.shader == carShader1)
            {
                mat.SetFloat("_Dirtyness", Mathf.Clamp01(GetDirtyness()));
                mat.SetColor("_DirtColor", this.RoadSurfaceColor);
            }
        }
                
        //Set car wheel smoothness for the weather
        MaterialPropertyBlock mpb = new MaterialPropertyBlock();

        // The property block overrides smoothness on each wheel renderer without changing the
        // shared wheel material: 0.4 in rain, 0 otherwise.
        if (GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Weather == ConditionTypes.Weather.Rain)
        {
            mpb.SetFloat("_Smoothness", 0.4f);
        }
        else
        {
            mpb.SetFloat("_Smoothness", 0);
        }

        foreach (MeshRenderer mr in WheelMeshes)
        {
            mr.SetPropertyBlock(mpb);
        }
                            
        string prefabName;
        string textureFileName;
        SetPrefabAndTextureNames(out prefabName, out textureFileName);

        if (CarDirtMaterial_NonInstance != null)
        {
            // Textures load from Resources under the selected car's prefab folder, for example
            // Prefabs/Cars/Car_Escort_V1/Liveries/ followed by the livery's texture file name.
            CarDirtMaterial_NonInstance.SetTexture("_MainTex", Resources.Load<Texture>("Prefabs/Cars/" + prefabName + "/Liveries/" + textureFileName));
            CarDirtMaterial_NonInstance.SetTexture("_DirtTex", Resources.Load<Texture>("Prefabs/Cars/" + prefabName + "/DirtTexture/dirt_texture"));
        }

        if (CarDirtMaterial_NonInstance != null)
        {
            //material
            CarDirtMaterial_NonInstance.SetColor("_DirtColor", this.RoadSurfaceColor);
            CarDirtMaterial_NonInstance.SetFloat("_Dirtyness", GetDirtyness());
        }
    }

    private void SetRoadColor(Location location)
    {
        // Gravel and tarmac both tint the dirt gray, and any surface not listed throws.
        switch (location.RoadSurfacePrimary)
        {
            case Location.ROAD_SURFACE.GRAVEL:
                RoadSurfaceColor = Color.gray;
                break;
            case Location.ROAD_SURFACE.DIRT:
                RoadSurfaceColor = COLOR_BROWN;
                break;
            case Location.ROAD_SURFACE.SNOW:
                RoadSurfaceColor = Color.white;
                break;
            case Location.ROAD_SURFACE.TARMAC:
                RoadSurfaceColor = Color.gray;
                break;
            default:
                throw new System.Exception("Unknown surface type");
        }
    }

    private static void SetPrefabAndTextureNames(out string prefabName, out string textureFileName)
    {
        prefabName = string.Empty;
        textureFileName = string.Empty;

        prefabName = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName;
        textureFileName = GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.livery.TextureFileName;
    }

    private void UpdateMaterials()
    {
        if(CarDirtMaterial_NonInstance != null){
            CarDirtMaterial_NonInstance.SetFloat("_Dirtyness", Mathf.Clamp01(GetDirtyness()));
        }

        foreach (Material mat in WheelMeshes[0].sharedMaterials) //if shader is car shader, set its dirtyness from the car performance struct
        {
            if (mat.shader == carShader1)
            {
                mat.SetFloat("_Dirtyness", Mathf.Clamp01(GetDirtyness()));
            }
        }
    }

    public void SetCarDirtyness(float value, bool setAerodynamics)
    {
        // The stored value is clamped to 0..1, but the aerodynamics damage receives the raw value
        // passed in.
        GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Dirtyness = Mathf.Clamp01(value);

        if (setAerodynamics)
        {
            GameEntryPoint.EventManager.playerManager.performanceDamageManager.HardSetAerodynamicsPerformanceDamage(value);
        }

        UpdateMaterials();
    }

    public float GetDirtyness()
    {
        return Mathf.Clamp01(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Dirtyness);
    }

    public void OnStageOver()
    {
        // Captures the dirt reached during the stage so it can be reapplied later; reapplying
        // leaves aerodynamics untouched.
        CarDirtynessAtEndOfStage = GetDirtyness();

        SetCarDirtinessToEndOfStage();
    }

    public void SetCarDirtinessToEndOfStage()
    {
        SetCarDirtyness(CarDirtynessAtEndOfStage, false);
    }

    public void RevertCarDirtynessToStartOfStage()
    {
        SetCarDirtyness(InitialCarDirtyness, false);
    }

    /// <summary>
    /// Changes only the value that RevertCarDirtynessToStartOfStage restores; the materials keep
    /// their look until the next dirt change.
    /// </summary>
    public void SetInitialCarDirtyness(float value)
    {
        InitialCarDirtyness = value;
    }

    public void ResetDirtTexture()
    {       
        SetCarDirtyness(0f, true);        
    }
}
