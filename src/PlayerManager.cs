// this class handles all the scripts that go on the player car.

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A plain class, not a MonoBehaviour. Update must be called by its owner every frame.
/// </summary>
public class PlayerManager
{

    //Prefab to Manage
    public GameObject PlayerObject; //Set in Iinit

    //Local References To Scripts
    public Rigidbody playerRigidBody;
    public SoundController soundController;
    public HeadlightManager headlightManager;
    public ParticleManager particleManager;
    public PerformanceDamageManager performanceDamageManager;
    public bool isInWater;
    private bool isOffTrack;
    List<AudioSource> carAudioSources;

    public Drivetrain drivetrain;
    public Axles axles;
    public CarController carcontroller;
    public Arcader arcader;
    public CarDynamics carDynamics;
    public WingManager wingManager;
    public CarMaterialManager dirtynessManager;
    public SkidmarksManager skidmarksManager;
    List<AudioSource> carAudio;

    //Prefab Spawn
    private Vector3 prefabSpawnPos = Vector3.zero;
    private Quaternion prefabSpawnRotation = Quaternion.identity;

    public PlayerManager(ConditionTypes.Weather weather, bool isForwardStage, Location location, Transform optionalSpawnPosition = null)
    {
        Init(weather, isForwardStage, location, optionalSpawnPosition);
    }

    void Init(ConditionTypes.Weather weather, bool isForwardStage, Location location, Transform optionalSpawnPosition)
    {
        if (PlayerObject != null)
            GameObject.Destroy(PlayerObject);

        // CreateCar also stores the spawn pose that ResetCarPositionToStart returns to.
        PlayerObject = CreateCar(isForwardStage, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName, optionalSpawnPosition);

        #region Set Local References
        playerRigidBody = PlayerObject.GetComponent<Rigidbody>();
        Debug.Log("Instantiated Car: " + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName);
        soundController = PlayerObject.GetComponent<SoundController>();
        axles = PlayerObject.GetComponent<Axles>();
        drivetrain = PlayerObject.GetComponent<Drivetrain>();
        carcontroller = PlayerObject.GetComponent<CarController>();
        arcader = PlayerObject.GetComponent<Arcader>();
        carDynamics = PlayerObject.GetComponent<CarDynamics>();
        dirtynessManager = new CarMaterialManager(PlayerObject, location);
        headlightManager = PlayerObject.GetComponentInChildren<HeadlightManager>();
        headlightManager.Init(weather);
        particleManager = PlayerObject.GetComponentInChildren<ParticleManager>();
        particleManager.Init(weather, location);
        skidmarksManager = PlayerObject.GetComponent<SkidmarksManager>();
        // Built from the car's own components, so it must come after drivetrain and axles are
        // assigned.
        performanceDamageManager = new PerformanceDamageManager(drivetrain, PlayerObject.GetComponent<AerodynamicResistance>(), axles, PlayerObject.GetComponent<AxisCarController>());
        wingManager = new WingManager(PlayerObject);

        // Searches the whole scene by tag, so it must run after the car is instantiated.
        FindAudioSources();
        #endregion Set Local References

        isInWater = false;
    }

    //Kind of Like SimpleReset<---------------------------------
    public void ResetEverythingForRestart()
    {
        performanceDamageManager.RevertAllPerformanceDamageThisStage();
        ResetCarPositionToStart();

        arcader.enabled = true;
        particleManager.ResetParticlesForRestart();
        skidmarksManager.skidmarks.ClearAllSkidmarks();
        RepairAllPuncturesAndSpares();

        carDynamics.brakeEffects.ResetEverything();

        soundController.StopHornSound();
    }

    /// <summary>
    /// During normal driving it updates damage, dirt and drag. In a replay only dirt is updated.
    /// While restarting, nothing is.
    /// </summary>
    public void Update(bool isReplay, bool isRestartingStage)
    {
        if (!isReplay && !isRestartingStage)
        {
            performanceDamageManager.Update();
            UpdateDirtTextures();
            CalculateOfftrackDrag();
        }
        else if (!isRestartingStage)
        {
            UpdateDirtTextures();
        }
    }

    public void UpdateDirtTextures()
    {
        dirtynessManager.UpdateDirtTextures(PlayerObject);
    }

    //Get Audio Sources (For Pausing)
    void FindAudioSources()
    {
        carAudio = new List<AudioSource>();
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("CarAudio"))
        {
            carAudio.Add(obj.GetComponent<AudioSource>());
        }
    }

    //Handles Spawning and Car Prefab------------------------------------------------------------------------------------------------------------------------------------------
    public GameObject CreateCar(bool isForwardStage, string carPrefabName, Transform optionalSpawnPosition)
    {
        // If no spawn object is found, the car spawns at the origin and the stored spawn pose
        // keeps its earlier value.
        Vector3 carPosition = Vector3.zero; //Dummy Values, will rewrite with found prefab data
        Quaternion carRotation = Quaternion.identity;

        //Find Spawn Position from prefab, spawns spawn line if neccesary
        GameObject spawnPositionFromPrefab;
        if (optionalSpawnPosition != null)
        {
            spawnPositionFromPrefab = optionalSpawnPosition.gameObject;
        }
        else if (isForwardStage)
        {
            spawnPositionFromPrefab = GameObject.Find("SpawnPositionForward");
        }
        else
        {
            spawnPositionFromPrefab = GameObject.Find("SpawnPositionReverse");
        }

        if (spawnPositionFromPrefab)
        {
            carPosition = spawnPositionFromPrefab.transform.position;
            carRotation = spawnPositionFromPrefab.transform.rotation;
            prefabSpawnPos = carPosition;
            prefabSpawnRotation = carRotation;
        }
        else
        {
            Debug.Log("ERROR: No spawn position found");
        }

        // Loads Resources/Prefabs/Cars/<name>/<name> and places it 1 unit above the spawn point.
        return Object.Instantiate(Resources.Load("Prefabs/Cars/" + carPrefabName + "/" + carPrefabName), new Vector3(carPosition.x, carPosition.y + 1.0f, carPosition.z), carRotation) as GameObject;
    }

    //Resets the car to the spawn position
    public void ResetCarPositionToStart()
    {
        // Zeroes motion and lifts the car 0.75 above the spawn point. Leaves the car kinematic so
        // it holds still at the start.
        playerRigidBody.angularVelocity = playerRigidBody.velocity = Vector3.zero;
        PlayerObject.transform.position = new Vector3(prefabSpawnPos.x, prefabSpawnPos.y + 0.75f, prefabSpawnPos.z);
        PlayerObject.transform.rotation = prefabSpawnRotation;
        Input.ResetInputAxes();
        drivetrain.gear = 2;
        playerRigidBody.isKinematic = true;
        skidmarksManager.skidmarks.ClearAllSkidmarks();
        particleManager.ResetParticlesForRestart();
    }

    //Moves the car to a Waypoint and starts normal controls
    public void ResetCarToWaypoint(Vector3 newPosition, Quaternion rotation)
    {
        PlayerObject.transform.position = new Vector3(newPosition.x, newPosition.y + 1.0f, newPosition.z);
        PlayerObject.transform.rotation = rotation;
        playerRigidBody.angularVelocity = playerRigidBody.velocity = Vector3.zero;
        Input.ResetInputAxes();
        drivetrain.gear = 2;
        isInWater = false;
        particleManager.ResetParticlesForRestart();
        skidmarksManager.skidmarks.ClearAllSkidmarks();
    }

    public void ClearSkidmarks()
    {
        skidmarksManager.skidmarks.ClearAllSkidmarks();
    }

    //Moves the car to the SpawnPositionForward (used to get out of water)
    public void ResetCarToDefaultSpawnPosition()
    {
        // Always uses the forward spawn, even on reverse stages. The object must exist in the
        // scene.
        Transform defaultPoint = GameObject.Find("SpawnPositionForward").GetComponent<Transform>();

        PlayerObject.transform.position = new Vector3(defaultPoint.position.x, defaultPoint.position.y + 0.75f, defaultPoint.position.z);
        PlayerObject.transform.rotation = defaultPoint.rotation;
        playerRigidBody.angularVelocity = playerRigidBody.velocity = Vector3.zero;
        Input.ResetInputAxes();
        drivetrain.gear = 2;
        particleManager.ResetParticlesForRestart();
    }

    //Zeros out the velocity of the car
    public void ResetCarVelocity()
    {
        playerRigidBody.angularVelocity = Vector3.zero;
        playerRigidBody.velocity = Vector3.zero;

        Input.ResetInputAxes();

        drivetrain.gear = 2;
        particleManager.ResetParticlesForRestart();
    }

    //Simple Reset used for Secret Web Reset Car
    public void ResetCarSimple()
    {
        Debug.Log("ResetCarSimple");
        // Lifts the car 1 unit and keeps only its yaw, which rights a car on its side or roof.
        PlayerObject.transform.position = new Vector3(PlayerObject.transform.position.x, PlayerObject.transform.position.y + 1f, PlayerObject.transform.position.z);
        PlayerObject.transform.eulerAngles = new Vector3(0, PlayerObject.transform.eulerAngles.y, 0);
        playerRigidBody.angularVelocity = playerRigidBody.velocity = Vector3.zero;
        Input.ResetInputAxes();
        drivetrain.gear = 2;
        particleManager.ResetParticlesForRestart();
    }

    //Utilized Now to get out of water
    public void ResetCarFreeRoam()
    {
        Debug.Log("ResetCarFreeRoam");
        isInWater = false;
        ResetCarToDefaultSpawnPosition();
    }

    //Helpers for Interactions-----------------------------------------------------------------------------------------

    //Makes the rigidbody kinematic so physics no longer affect it
    public void MakeKinematic()
    {
        // Guards against a missing car. DisableKinematic has no such guard.
        if (PlayerObject != null)
        {
            if (!playerRigidBody.isKinematic) playerRigidBody.isKinematic = true;
        }
    }

    //Makes the rigidbody not kinematic so physics affect it
    public void DisableKinematic()
    {
        if (playerRigidBody.isKinematic) playerRigidBody.isKinematic = false;
    }

    //----------------------------------------------------------
    public void PauseAllAudioSources()
    {
        // An empty list triggers a new scene search. Destroyed sources are skipped through the
        // null check.
        if (carAudio.Count == 0) FindAudioSources();

        foreach (AudioSource aud in carAudio)
        { if (aud != null) { aud.Pause(); } }
    }

    public void ResumeAllAudioSources()
    {
        if (carAudio.Count == 0) FindAudioSources();

        foreach (AudioSource aud in carAudio)
        { if (aud != null) { aud.UnPause(); } }
    }

    //------------------------------------------------------
    public int GetNumPuncturedTires()
    {
        return axles.NumPuncturedTires;
    }

    public int GetNumSpareTires()
    {
        return axles.SpareTiresLeft;
    }

    //Called if "1" is pressed or somehow in power slide.
    public void RepairFirstPuncture()
    {
        // Fixes only the first punctured or off-rim wheel per call, using one spare.
        foreach (Wheel w in axles.allWheels)
        {
            if (w.tirePuncture || w.tireOffRim)
            {
                w.RepairTirePunctureOrOffRim();
                soundController.PlayRepairFlatTire();
                axles.RemoveSpareTireOnPunctureFix();
                GameEntryPoint.EventManager.hudManager.HideTirePunctureWarning();
                Debug.Log("Repairing flat tire. Spare tires left: " + GetNumSpareTires());

                break;
            }
        }
    }

    /// <summary>
    /// Every damaged wheel resets the spare count. The warning is hidden even when no wheel was
    /// damaged.
    /// </summary>
    public void RepairAllPuncturesAndSpares()
    {
        foreach (Wheel w in axles.allWheels)
        {
            if (w.tirePuncture || w.tireOffRim)
            {
                axles.ResetNumSpareTires();
                w.RepairTirePunctureOrOffRim();
                w.ResetWheelForRestart(); //Sets all wheels to in contact with ground and refreshes their geometry.
                Debug.Log("Repairing flat tire for restart. ");
            }
        }
        GameEntryPoint.EventManager.hudManager.HideTirePunctureWarning();
    }

    //Off Track
    public void CalculateOfftrackDrag()
    {
        // A wheel counts as off track when it is grounded on anything not tagged Road.
        int offTrackWheels = 0;
        foreach (Wheel currentWheel in axles.allWheels)
        {
            if (currentWheel.onGroundDown && currentWheel.hitDown.transform != null && currentWheel.hitDown.transform.tag != "Road")
            {
                offTrackWheels += 1;
            }
        }
        // Two or more such wheels take priority over water.
        if (offTrackWheels >= 2) //Sets car to have high drag when dragging on the ground
        {
            GameEntryPoint.EventManager.playerManager.playerRigidBody.drag = 0.2f;
            isOffTrack = true;
        }
        else if (isInWater) //Sets car to have more drag when in the water
        {
            // In water with fewer than two wheels off, isOffTrack keeps its previous value.
            GameEntryPoint.EventManager.playerManager.playerRigidBody.drag = 0.5f;
        }
        else //Sets the car to normal drag (driving on dirt)
        {
            GameEntryPoint.EventManager.playerManager.playerRigidBody.drag = 0f;
            isOffTrack = false;
        }
    }

    /// <summary>
    /// Reflects the last CalculateOfftrackDrag call, which Update makes only outside replays and
    /// restarts.
    /// </summary>
    public bool IsOffTrack()
    {
        return isOffTrack;
    }
}
