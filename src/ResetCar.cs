/*
 * Watches the player car while the event is underway and asks the out-of-bounds manager for a hard
 * reset in two cases: when the car drops below the water level, or when at least two wheels are
 * airborne while the car is nearly still for a second. Both checks share timeSinceLastReset. The
 * upside-down check runs only after more than 4 s have built up, and it clears that counter
 * whenever it does not start its timer, so it samples roughly every 4 s. Resets are skipped for
 * kinematic cars, such as during replay playback.
 */
using UnityEngine;

public class ResetCar : MonoBehaviour
{
    public static float NO_WATER_IN_SCENE = -999999;
    /// <summary>
    /// Set in Start from objects tagged Water, with the last one found winning. With none, it keeps
    /// the very low default, so the underwater check does not fire in practice.
    /// </summary>
    public float WaterLevel_World_Units_Y = NO_WATER_IN_SCENE;

    GameObject player;
    float timeSinceLastReset;
    float timeUpsideDown;
    bool startTimer;

    CarDynamics playerCarDynamics;
    AxisCarController playerAxisCarController;
    Drivetrain playerDrivetrain;
    void Start()
    {
        AssignPlayer();
        // Starts at 4, so checks can begin soon after play starts.
        timeSinceLastReset = 4;
        startTimer = false;
        timeUpsideDown = 0;

        GameObject[] waterArray = GameObject.FindGameObjectsWithTag("Water");
        if( waterArray.Length != 1 )
        {
            Debug.LogWarning("Water.Length != 1");
        }
        foreach(GameObject go in waterArray)
        {
            this.WaterLevel_World_Units_Y = go.transform.position.y;
        }
    }


    void Update()
    {
        if (player != null && GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            timeSinceLastReset += Time.deltaTime;
            //check underwater here
            if (!CheckUnderwater())
            {
                CheckUpsideDown();
            }
        }
        else
        {
            // The player is looked up again every frame while there is no player or the event is
            // not underway.
            AssignPlayer();
        }
    }

    bool CheckUnderwater()
    {
        // Needs more than 1 s since the last reset, so a car that sinks does not reset every
        // frame.
        if(GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position.y < WaterLevel_World_Units_Y && timeSinceLastReset > 1f)
        {
            print("Car Underwater -> showing splash particles");
            GameEntryPoint.EventManager.playerManager.isInWater = true;
            timeSinceLastReset = 0;
            startTimer = false;
            ResetCarPosition();
            return true;
        }
        return false;
    }


    void CheckUpsideDown()
    {

        if (timeSinceLastReset > 4)
        {
            if (playerCarDynamics != null)
            {
                // Only checked at a sampling moment. Once the timer starts, it needs the airborne,
                // slow state, with at most 1 unit/s of speed, to hold on each frame until 1 s has
                // passed.
                if (playerCarDynamics.AtLeastTwoWheelsAirborne())
                {
                    if (GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude <= 1)
                    {
                        startTimer = true;
                    }
                    else
                    {
                        startTimer = false;
                    }
                }
                else
                {
                    startTimer = false;
                }
            }

            if (startTimer == true)
            {
                timeUpsideDown += Time.deltaTime;
                if (timeUpsideDown >= 1f)
                {
                    timeUpsideDown = 0;
                    timeSinceLastReset = 0;
                    startTimer = false;
                    ResetCarPosition();
                }
            }
            else
            {
                // When the condition is not met, both counters restart, so the next sample comes
                // about 4 s later.
                timeUpsideDown = 0;
                timeSinceLastReset = 0;
            }
        }
    }

    void AssignPlayer()
    {
        if(GameEntryPoint.EventManager.playerManager != null) {
            player = GameEntryPoint.EventManager.playerManager.PlayerObject;
        } else
        {
            return;
        }
        
        // These components are taken from whatever object the player manager holds at the moment
        // of the call.
        playerCarDynamics = player.GetComponent<CarDynamics>();
        playerAxisCarController = player.GetComponent<AxisCarController>();
        playerDrivetrain = player.GetComponent<Drivetrain>();
    }

    public void ResetCarPosition()
    {
        // Only resets a non-kinematic car, with an enabled out-of-bounds manager, while the event
        // is underway. Otherwise the isInWater flag set by the underwater check stays set.
        if(player.GetComponent<Rigidbody>().isKinematic == false && GameEntryPoint.EventManager.outOfBoundsManager != null && GameEntryPoint.EventManager.outOfBoundsManager.enabled == true && GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            GameEntryPoint.EventManager.playerManager.isInWater = false;

            GameEntryPoint.EventManager.outOfBoundsManager.HardReset(5f);
        }
    }
}
