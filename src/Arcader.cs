using Rewired;
using UnityEngine;

/// <summary>
/// Physics modifier that controls counter steering / countering over/under steering
/// </summary>
public class Arcader : Modifier {
    /// <summary>
    /// Torque value maximum that will be applied to the car
    /// </summary>
    private const float TORQUE_VALUE_MAX = 8500f;
    /// <summary>
    /// Torque value from which the force that will be applied to the car is derived
    /// </summary>
    private const float TORQUE_VALUE = 5250f;
    /// <summary>
    /// Torque factor used to counter oversteer
    /// </summary>
    private const float SPINOUT_HELPER_VALUE = 1000f;
    private const float BRAKE_HELPER_VALUE = 300f;

    private Player player;

    private Vector3 velocityCur;

    void Awake() {
        player = ReInput.players.GetPlayer(0);
    }

    public override void Start() {
        base.Start();

    }

    protected override void COGHelper(out float COGYShift, float absLateralSlip, float strength) {
        COGYShift = strength;

        this.SetCOGYPosition(COGYShift);
    }

    protected override void TorqueHelper(float absLateralSlip, float lateralSlip, float strength) {
        this.velocityCur = GameEntryPoint.EventManager.playerManager.playerRigidBody.transform.InverseTransformDirection(GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity);
        // Forward speed is mapped to 0..1 and reaches full at 45, e.g. 22.5 forward gives 0.5 *
        // 5250 * strength. The 8500 cap only applies once strength is above about 1.62.
        float velocityHelperValue = Mathf.Clamp01(Mathf.Abs(this.velocityCur.z / 45f));
        velocityHelperValue *= TORQUE_VALUE * strength;
        velocityHelperValue = Mathf.Clamp(velocityHelperValue, 0f, TORQUE_VALUE_MAX);

        // Deliver torque only when all wheels are on the ground and the player steers
        if (this.carDynamics.AllWheelsOnGround()) {
            float input = player.GetAxisRaw("Horizontal");
            // The deadzone only gates the torque. The torque itself scales with the raw input.
            if (AxisCarController.ProcessDeadzoneForInput(input, SettingsManager.GetSteeringDeadzone()) != 0f) {
                // The sign flips when reversing so the yaw still follows the steering direction.
                // At exactly zero forward speed no torque is added.
                if (this.velocityCur.z > 0f)
                    this.body.AddRelativeTorque(Vector3.up * velocityHelperValue * input);
                else if (this.velocityCur.z < 0f)
                    this.body.AddRelativeTorque(Vector3.up * -velocityHelperValue * input);
            }
        }         
    }

    protected override void StabilityHelper(float absLateralSlip, float lateralSlip, float stabilityHelperStrength) {
        // Countering over steer
        if (GameEntryPoint.EventManager.playerManager.playerRigidBody.transform.InverseTransformDirection(GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity).z > 7f && absLateralSlip > 0.05f) {
            // Slip is mapped to 0..1 and saturates at 6. For example, slip 3 gives 0.5 * 1000 * 3
            // * strength, which is 1500 * strength.
            float velocityHelperValue = Mathf.Clamp01(Mathf.Abs(absLateralSlip / 6f));
            velocityHelperValue *= SPINOUT_HELPER_VALUE * stabilityHelperStrength * 3f;

            // The torque opposes the slip sign. Zero slip adds nothing.
            if (lateralSlip < 0f)
                this.body.AddRelativeTorque(Vector3.up * velocityHelperValue);
            else if (lateralSlip > 0f)
                this.body.AddRelativeTorque(Vector3.up * -velocityHelperValue);
        }        
    }

    protected override void BrakeHelper(float brakeHelperStrength) {
        // Drag is applied only on the ground, with axis 3 above 0.1 and above gear 1. The force is
        // -0.4 * mass * velocity, so it grows with speed and always points against motion.
        if (this.carDynamics.AllWheelsOnGround() && player.GetAxis(3) > 0.1f && GameEntryPoint.EventManager.playerManager.drivetrain.gear > 1) {
            Vector3 velocityWithTorque = this.body.velocity * 1f;
            velocityWithTorque *= (this.body.mass * 0.4f);
            velocityWithTorque *= -1f;

            this.body.AddForce(velocityWithTorque);
        }
    }

    protected override void ResetParameters() {
    }
}
