/*
 * Drives controller rumble and landing effects for the player car, but only while the event status
 * is UNDERWAY. Each Update first tracks whether the car is airborne from
 * CarDynamics.AllWheelsOnGround, then sets the rumble. The right motor gets a steady strength from
 * the largest wheel slip or the surface, and the left motor gets random short punches at
 * speed-dependent intervals. Landing runs OnLanding, which may add sound and camera shake. The
 * axles field is not set in this class, so it must be assigned before Update runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerVibrator : MonoBehaviour
{
    bool isAirborne;
    AudioHighPassFilter audioHighPassFilter;
    CarDynamics playerCarDynamics;
    public Axles axles;
    float timeAirborne;
    float timeSinceLastPunch;
    float maxSlip;
    float strength;
    // Use this for initialization
    void Start()
    {
        isAirborne = false;
        playerCarDynamics = GameEntryPoint.EventManager.playerManager.carDynamics;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            UpdateAirborne();
            UpdateVibration();
        }
    }

    /// <summary>
    /// Any ongoing contact on this object's colliders marks the car as grounded directly,
    /// independent of the wheel check in UpdateAirborne.
    /// </summary>
    void OnCollisionStay(Collision collision)
    {
        isAirborne = false;
    }
    void UpdateAirborne()
    {
        // Three transitions: taking off sets the flag, calls OnAirborne and starts the timer with
        // this frame's time; touching down on all wheels calls OnLanding and then clears the flag
        // and the timer; staying in the air keeps adding time.
        if (!playerCarDynamics.AllWheelsOnGround() && !isAirborne)
        {
            isAirborne = true;
            OnAirborne();

            timeAirborne += Time.deltaTime;

        }
        else if (playerCarDynamics.AllWheelsOnGround() && isAirborne)
        {
            OnLanding();

            isAirborne = false;
            timeAirborne = 0.0f;
        }
        else if (isAirborne)
        {
            timeAirborne += Time.deltaTime;
        }

    }
    void UpdateVibration()
    {
        // Reads indices 0 to 3, so allWheels must hold at least four wheels.
        maxSlip = Mathf.Max(axles.allWheels[0].slipVelo, axles.allWheels[1].slipVelo, axles.allWheels[2].slipVelo, axles.allWheels[3].slipVelo);

        if (maxSlip > 4.0f && !isAirborne)
        {
            // Strength grows linearly with slip and caps at 40: a slip of 20 gives 0.5, and
            // anything from 40 up gives 1.
            strength = Mathf.Clamp01(maxSlip / 40.0f);

            VibrationSingleton.instance.SetRightMotorStrength(strength);
            UpdateVibrationPunches(true, GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude);
        }
        else if (GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude > 3.0f && !isAirborne)
        {
            if (GameEntryPoint.EventManager.playerManager.IsOffTrack())
            {
                VibrationSingleton.instance.SetRightMotorStrength(.6f);
                UpdateVibrationPunches(true, GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude);
            }
            else
            {
                VibrationSingleton.instance.SetRightMotorStrength(0.05f);
                UpdateVibrationPunches(false, GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude);
            }
        }
        else
        {
            VibrationSingleton.instance.ClearVibration();
        }
    }
    void UpdateVibrationPunches(bool isOffTrack, float velocityMagnitude)
    {
        // Despite its name, timeSinceLastPunch is a countdown to the next punch, refilled by
        // GenerateTimeTillPunch.
        timeSinceLastPunch -= Time.deltaTime;
        if (timeSinceLastPunch <= 0)
        {
            float punchStrength = 0.0f;
            if (isOffTrack)
            {
                punchStrength = (float)Random.Range(.3f, .6f);
            }
            else
            {
                punchStrength = (float)Random.Range(.1f, .3f);
            }
            VibrationSingleton.instance.VibrateLeftMotor(punchStrength * 1.0f, punchStrength);
            GenerateTimeTillPunch(isOffTrack, velocityMagnitude);
        }
    }

    void GenerateTimeTillPunch(bool isOffTrack, float velocityMagnitude)
    {
        if (isOffTrack)
        {
            timeSinceLastPunch = Random.Range(.5f, 1.5f);
        }
        else
        {
            timeSinceLastPunch = Random.Range(1f, 3f);
        }
        // Speed shortens the interval by up to 0.8 s. At speed 25 it subtracts 0.5, so an on-track
        // draw of 1 to 3 becomes 0.5 to 2.5. A negative result just makes the next frame punch.
        float clampThing = Mathf.Clamp(velocityMagnitude / 50, 0f, .8f);
        timeSinceLastPunch -= clampThing;
    }
    void OnAirborne()
    {
    }

    void UpdateStats()
    {
    }

    void OnLanding()
    {
        // Sound and shake only follow jumps longer than 0.5 s that land above speed 3. At speed
        // 10, impactMagnitude is 0.5, scaled by the camera shake setting, and the fade-out is 1.7
        // s.
        if (timeAirborne > 0.5f)
        {
            if (GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude > 3.0f)
            {
                AudioController.Play(AudioItemIDConstants.SFX_Jump_Landing, transform.position);
                float impactMagnitude = Mathf.Clamp((GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude / 20.0f), 0.0f, 1.0f);
                float cameraShakeSetting = SettingsManager.GetCameraShake();
                EZCameraShake.CameraShaker.Instance.ShakeOnce(impactMagnitude * cameraShakeSetting, impactMagnitude * cameraShakeSetting, 0.1f, impactMagnitude + 1.20f); //computation order is : magnitude, roughness, fadeInTime, fadeOutTime
            }

        }

        // The 2-second full-strength left motor pulse runs on every landing, however short the
        // jump.
        VibrationSingleton.instance.VibrateLeftMotor(2f, 1f);
    }
    IEnumerator BeginHighPassFilter()
    {
        yield return new WaitForSeconds(0.4f);
    }
}
