/*
 * Turns the first player's controller input into vehicle inputs, reading named axes through
 * Rewired and applying the per-axis deadzones from SettingsManager. The event status overrides
 * normal driving: during the finishing-stage animation every input is zeroed and the brake is held
 * fully, and while waiting to begin the clutch and handbrake are forced on. Manual gearboxes take
 * shift-button presses as gear changes. After each base physics step the inputs and current gear
 * are passed to the replay manager when one exists.
 */
using System.Runtime.CompilerServices;
using Cinemachine;
using EasyRoads3Dv3;
using Newtonsoft.Json;
using Rewired;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Reads the player's input axes and buttons for the vehicle.
/// </summary>
public class AxisCarController : CarController {
    //What are the input axes for the vehicle?

    //Throttle/acceleration axis
    public string throttleAxis = "Throttle";

    //Brake axis
    public string brakeAxis = "Brake";

    //Steering axis
    public string steerAxis = "Horizontal";

    //Handbrake axis
    public string handbrakeAxis = "Handbrake";

    //Clutch axis
    public string clutchAxis = "Clutch";


    //What are the input buttons for the vehicle?

    //Shift up button
    public string shiftUpButton = "ShiftUp";

    //Shift down button
    public string shiftDownButton = "ShiftDown";

    //Start engine button
    public string startEngineButton = "StartEngine";

    /// <summary>
    /// Added to the steering value after the deadzone, so any nonzero value pulls the car to one
    /// side even with the stick centred; Awake resets it to zero.
    /// </summary>
    public float SteeringOutOfAlignmentEffect = 0f;

    private Player player;

    void Awake() {
        this.playerRigidbody = this.transform.GetComponent<Rigidbody>();
        player = ReInput.players.GetPlayer(0);

        SteeringOutOfAlignmentEffect = 0f;
    }

    /// <summary>
    /// Values are passed through unscaled, so the output jumps from 0 to just past the deadzone:
    /// with deadzone 0.1, input 0.08 gives 0, 0.1 gives 0 and -0.5 gives -0.5.
    /// </summary>
    public static float ProcessDeadzoneForInput(float input, float deadzone) {
        return Mathf.Abs(input) > deadzone ? input : 0f;
    }

    // Hands this step's inputs to the replay recorder (there is none in the menu scenes).
    protected override void FixedUpdate() {
        base.FixedUpdate();
        // The null checks skip recording when no replay manager or drivetrain exists.
        if (ReplayManager.Instance() != null && drivetrain != null) ReplayManager.Instance().UpdatePlayerInputs(this, throttleInput, steerInput, brakeInput, handbrakeInput, drivetrain.gear);
    }

    protected override void GetInput(out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear) {
        // All inputs are zeroed first and the brake is then set to 1, so the car is held on the
        // brake with its gear unchanged.
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.FINISHING_STAGE_ANIMATION) {
            throttleInput = brakeInput = steerInput = handbrakeInput = clutchInput = 0f;
            brakeInput = 1f;
            startEngineInput = false;
            targetGear = drivetrain.gear;
        } else {
            steerInput = ProcessDeadzoneForInput(ReInput.players.GetPlayer(0).GetAxisRaw(this.steerAxis), SettingsManager.GetSteeringDeadzone());
            steerInput += SteeringOutOfAlignmentEffect;
            throttleInput = ProcessDeadzoneForInput(ReInput.players.GetPlayer(0).GetAxisRaw(this.throttleAxis), SettingsManager.GetThrottleDeadzone());
            brakeInput = ProcessDeadzoneForInput(ReInput.players.GetPlayer(0).GetAxisRaw(this.brakeAxis), SettingsManager.GetBrakingDeadzone());
            // Handbrake and clutch take the absolute raw axis with no deadzone.
            handbrakeInput = Mathf.Abs(ReInput.players.GetPlayer(0).GetAxisRaw(this.handbrakeAxis));

            // Holding clutch and handbrake keeps the car at the start while the throttle can still
            // be revved.
            if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.WAITING_TO_BEGIN) {
                clutchInput = 1f;
                handbrakeInput = 1f;
            } else {
                clutchInput = Mathf.Abs(ReInput.players.GetPlayer(0).GetAxisRaw(this.clutchAxis));
            }  

            // Any throttle past its deadzone asks for an engine start.
            startEngineInput = throttleInput > 0f;
            targetGear = drivetrain.gear;

            // On an automatic the target gear stays at the current gear, so shift buttons have no
            // effect.
            if (drivetrain.automatic) return;

            // With no shift in progress the target moves one step from the current gear, and
            // pressing both buttons in one step cancels out; during a shift, presses move relative
            // to the pending next gear instead.
            if(!drivetrain.changingGear) {
                if (this.player.GetButtonDown(this.shiftUpButton)) {
                    targetGear += 1;
                }

                if (this.player.GetButtonDown(this.shiftDownButton)) {
                    targetGear -= 1;
                }
            } else {
                if (this.player.GetButtonDown(this.shiftUpButton))
                    drivetrain.Shift(drivetrain.nextGear + 1, true);

                if (this.player.GetButtonDown(this.shiftDownButton))
                    drivetrain.Shift(drivetrain.nextGear - 1, true);
            }
        }
    }
}
