using UnityEngine;
using System.Collections.Generic;
//  NOTES: PlayerCollider is located on the carbody of the player car and handles all collision with the rest of the world

public class PlayerCollider : MonoBehaviour
{
    /// <summary>
    /// Reference impact speed. Vibration divides by it directly, and camera shake divides by a
    /// third of it (about 16.7). DamagePerformancePart also measures crash strength against it.
    /// </summary>
    float MAX_MAGNITUDE = 50.0f;

    //Gets car sound controller for sound system
    private SoundController soundController;

    /// <summary>
    /// Crashes only cause damage above the min. The max is used only to size the range, 60 - 25 =
    /// 35.
    /// </summary>
    float MIN_MAGNITUDE_CRASH = 25.0f;
    float MAX_MAGNITUDE_CRASH = 60.0f;
    float MaxDamage; //Max % changed in a performance part from a crash that should not be a terminal crash. Set to 0 to disable performance damage.
    private List<Wheel> wheels;

    private bool isPerformanceDamageEnabled;
    private bool isTerminalDamageEnabled;
    private bool isPuncturesEnabled;

    //Off Track Impulse
    float timeSinceOffTrack;
    float timeToOffTrackImpulse;
    bool offTrackLastFrame;
    const int MAX_OFFTRACK_TORQUE = 3500;

    void Start()
    {
        soundController = transform.GetComponent<SoundController>();

        wheels = new List<Wheel>();
        wheels.Add(transform.Find("Wheels/WheelFL").GetComponent<Wheel>());
        wheels.Add(transform.Find("Wheels/WheelFR").GetComponent<Wheel>());
        wheels.Add(transform.Find("Wheels/WheelRL").GetComponent<Wheel>());
        wheels.Add(transform.Find("Wheels/WheelRR").GetComponent<Wheel>());

        // Stays -1 outside career and custom modes, so those modes fall into the default case.
        // Level 2 lands there too: all damage on, MaxDamage 0.7.
        int season_damage_level = -1;

        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
        {
            season_damage_level = SaveGame.GetInt(SaveConstants.SETTINGS_CAREER_DAMAGE_LEVEL, 0);
        }
        else if (GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM)
        {
            season_damage_level = SaveGame.GetInt(SaveConstants.SETTINGS_CUSTOM_RALLY_DAMAGE_LEVEL, 0);
        }

        switch (season_damage_level)
        {
            case 0: //No Damage
                isPerformanceDamageEnabled = isTerminalDamageEnabled = isPuncturesEnabled = false;
                MaxDamage = 0f;
                break;
            case 1: //No Terminal Damage
                isPerformanceDamageEnabled = true;
                isTerminalDamageEnabled = false;
                isPuncturesEnabled = false;
                MaxDamage = 0.5f;
                break;
            case 3:
                isPerformanceDamageEnabled = true;
                isTerminalDamageEnabled = true;
                isPuncturesEnabled = true;
                MaxDamage = 0.9f; //More Damage
                break;
            case 4:
                isPerformanceDamageEnabled = true;
                isTerminalDamageEnabled = true;
                isPuncturesEnabled = true;
                MaxDamage = 1.1f; //Max Damage
                break;
            default: //Include Default Case
                isPerformanceDamageEnabled = isTerminalDamageEnabled = isPuncturesEnabled = true;
                MaxDamage = 0.7f;
                break;
        }
    }

    void FixedUpdate()
    {
        //------------------------------------------ Off Track Impulse ------------------------------------------
        float totalSpeed = Mathf.Abs(transform.InverseTransformDirection(GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity).magnitude);
        // Free roam forces speed to 0, so no off-track impulse is ever applied there.
        // offTrackLastFrame is still tracked below.
        if (GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
        {
            totalSpeed = 0;
        }

        // At 5 or below, the timer is neither advanced nor reset, so it resumes where it stopped.
        if (totalSpeed > 5)
        {
            // On the first step off track, only a fresh delay is drawn and no impulse is given.
            if (GameEntryPoint.EventManager.playerManager.IsOffTrack() && !offTrackLastFrame)   //If car is going offtrack
            {
                CalculateOffTrackTime(totalSpeed);
            }
            else if (GameEntryPoint.EventManager.playerManager.IsOffTrack() && GameEntryPoint.EventManager.playerManager.carDynamics.AllWheelsOnGround())   //If car is off track and all wheels are on the ground
            {
                // In FixedUpdate, Time.deltaTime returns the fixed step.
                timeSinceOffTrack += Time.deltaTime;
                if (timeSinceOffTrack > timeToOffTrackImpulse)  //Ticker reached, add impulse
                {
                    // Torque scales with speed. At 30 it is 30 / 75 * 3500 = 1400, so x and z get
                    // ±1400 and y gets ±700.
                    float torqueApplication = totalSpeed / 75.0f;
                    torqueApplication *= MAX_OFFTRACK_TORQUE;
                    GameEntryPoint.EventManager.playerManager.playerRigidBody.AddTorque(Random.Range(-torqueApplication, torqueApplication), Random.Range(-torqueApplication / 2.0f, torqueApplication / 2.0f), Random.Range(-torqueApplication, torqueApplication), ForceMode.Impulse);
                    CalculateOffTrackTime(totalSpeed);
                    timeSinceOffTrack = 0;
                }
            }
            else
            { //If the car is back on track, reset the timer
                timeSinceOffTrack = 0;
            }
        }

        offTrackLastFrame = GameEntryPoint.EventManager.playerManager.IsOffTrack();
    }

    /// <summary>
    /// Faster cars wobble sooner. At speed 30 the reducer is 0.5, giving a delay of 0.7–1.5 s. At
    /// 60 and above the delay is zero or negative, so the impulse fires on the next qualifying
    /// step.
    /// </summary>
    void CalculateOffTrackTime(float totalSpeed)
    {
        float velocityReducer = totalSpeed / 60f;
        velocityReducer = 1f - velocityReducer;
        timeToOffTrackImpulse = Random.Range(1.4f * velocityReducer, 3f * velocityReducer);
    }

    //Collision Stuff

    void OnCollisionEnter(Collision collInfo)
    {
        // Collisions only count while the event is underway. Contact particles from
        // OnCollisionStay and OnCollisionExit still run at any time.
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            if (collInfo.collider.CompareTag("PowerlinePole"))
            {
                if (GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity.magnitude > 2.2f)
                {
                    //animate fall so they don't jump
                    collInfo.transform.rotation *= Quaternion.FromToRotation(Vector3.up, (Vector3.up + collInfo.contacts[0].normal * -1f).normalized);
                    collInfo.gameObject.tag = "Untagged";
                }
            }

            CollisionSoundEffects.OnImpact(collInfo.relativeVelocity.magnitude, collInfo.gameObject.tag, collInfo.transform);
            //If hit a terminal crash object, dont do crash reset and dont do damage
            if (!CollisionSoundEffects.CheckIfShouldIgnoreDamage(collInfo.gameObject.tag))
            {
                //Get Magnitude of hit and decide crash/damage

                //Terminal Damage
                if (collInfo.relativeVelocity.magnitude > 75f && !collInfo.collider.CompareTag("Road") && isTerminalDamageEnabled)
                {
                    // Above 75 relative speed against anything not tagged Road, the event ends at
                    // once, but only when terminal damage is on.
                    print("TERMINAL DAMAGE");
                    GameEntryPoint.EventManager.OnEventOver(true);
                }

                //Crash Damage & Shake
                CheckForPunctureAndPerformanceDamage(collInfo);
                GameEntryPoint.EventManager.playerManager.particleManager.CollisionEnter(collInfo);
                ApplyCameraShake(collInfo);
            }
            // Vibration runs even for objects whose tag skips damage and shake.
            ApplyVibration(collInfo);
        }
    }

    /// <summary>
    /// Strength is the impact speed over 50, capped at 1, and lasts strength * 1.6 s. An impact of
    /// 25 gives 0.5 for 0.8 s. Anything at 50 or more gives 1 for 1.6 s.
    /// </summary>
    private void ApplyVibration(Collision collInfo)
    {
        if (collInfo.relativeVelocity.magnitude > 8f)
        {
            //controller shouldn't vibrate if the collision velocity is below the speed of 8.
            float magnitude = Mathf.Clamp(collInfo.relativeVelocity.magnitude / MAX_MAGNITUDE, 0f, 1f);
            //controller should vibrate for so many seconds given how much impact the collider had. Mathf.Clamp here is used to ensure that the car hitting the barrier at the max speed doesn't make the controller vibrate for a long time
            float vibrationDuration = magnitude * 1.6f;
            VibrationSingleton.instance.VibrateLeftMotor(vibrationDuration, magnitude);
            VibrationSingleton.instance.VibrateRightMotor(vibrationDuration, magnitude);
        }
    }
    /// <summary>
    /// Full shake is reached at about 16.7 (50 / 3). An impact of 12 gives 0.72, so the magnitude
    /// is 1.44 and the roughness 4.32, times the user setting.
    /// </summary>
    private void ApplyCameraShake(Collision collInfo)
    {
        if (collInfo.relativeVelocity.magnitude > 9f)
        {
            //clamped the magnitude to values below 1, which makes the camera shake for different types of collisions
            float impactMagnitude = Mathf.Clamp(collInfo.relativeVelocity.magnitude / (MAX_MAGNITUDE / 3f), 0f, 1f);
            float cameraShakeSetting = SettingsManager.GetCameraShake();
            EZCameraShake.CameraShaker.Instance.ShakeOnce(2f * impactMagnitude * cameraShakeSetting, 6f * impactMagnitude * cameraShakeSetting, .1f, impactMagnitude + 1.5f); //computation order is : magnitude, roughness, fadeInTime, fadeOutTime
        }
    }

    /// <summary>
    /// Crowd contacts produce no contact particles.
    /// </summary>
    void OnCollisionStay(Collision collision)
    {
        if (!collision.gameObject.CompareTag("Crowd"))
        {
            GameEntryPoint.EventManager.playerManager.particleManager.CollisionStay(collision);
        }
    }

    void OnCollisionExit(Collision collision)
    {
        if (!collision.gameObject.CompareTag("Crowd"))
        {
            GameEntryPoint.EventManager.playerManager.particleManager.CollisionExit(collision);
        }
    }

    void CalculateStallChance(Collision collInfo)
    {
        if (collInfo.relativeVelocity.magnitude > 15f && GameEntryPoint.EventManager.playerManager.performanceDamageManager.GetConditionOfPart(RepairsManagerUI.SystemToRepair.ENGINE) <= 60f)
        {
            if (!collInfo.collider.CompareTag("Road"))
            {
                if (Random.Range(0, 100) <= 30)
                {
                    print("Engine Stalled");
                    GameEntryPoint.EventManager.playerManager.drivetrain.StallNow = true;
                }
            }
        }
    }

    /// <summary>
    /// Only impacts above 25, off the road and outside free roam. One roll is shared: 0–1 (2 of
    /// 100) can puncture, and 0–8 (9 of 100) dims the headlights. So every puncture roll also dims
    /// them.
    /// </summary>
    void CheckForPunctureAndPerformanceDamage(Collision collInfo)
    {
        if (collInfo.relativeVelocity.magnitude > MIN_MAGNITUDE_CRASH)
        {
            if (!collInfo.collider.CompareTag("Road") && GameModeManager.GameMode != GameModeManager.GAME_MODES.FREEROAM)
            {
                print("DAMAGE");

                //Do performance damage
                if (isPerformanceDamageEnabled)
                {
                    DamagePerformancePart(collInfo.relativeVelocity.magnitude);
                }

                //Tire Punctures
                int randomValue = Random.Range(0, 100);
                if (randomValue <= 1 && isPuncturesEnabled)
                {
                    print("Puncture");
                    int randomIndex = Random.Range(0, wheels.Count);
                    // Picking an already punctured wheel does nothing. No other wheel is tried.
                    if (!wheels[randomIndex].tirePuncture)
                    {
                        wheels[randomIndex].DoTirePuncture();
                        print(wheels[randomIndex].gameObject.name);
                        GameEntryPoint.EventManager.hudManager.ShowTirePunctureWarning();
                        soundController.PlayTirePunctureSound();
                    }
                }

                //Blow out headlights
                if (randomValue <= 8)
                {
                    GameEntryPoint.EventManager.playerManager.headlightManager.ReduceHeadlightStrength();
                }
            }
        }
    }

    /// <summary>
    /// Strength works out to |(m - 15) / 35|. At m = 40 it is about 0.714, and with MaxDamage 0.7
    /// the damage is 0.5. At the 25 threshold it is about 0.29.
    /// </summary>
    void DamagePerformancePart(float crashMagnitude)
    {
        float diff = MAX_MAGNITUDE_CRASH - MIN_MAGNITUDE_CRASH;
        float diff2 = MAX_MAGNITUDE - crashMagnitude;
        float strength = (diff - diff2) / diff;
        strength = Mathf.Abs(strength);

        GameEntryPoint.EventManager.playerManager.performanceDamageManager.DamageRandomComponent(MaxDamage * strength);
    }

    void OnDrawGizmos()
    {
    }
}
