// Stand-in for the car physics package: Modifier, the base of the driving helpers (centre of gravity, torque, stability and brake helpers each physics step).
using UnityEngine;

public abstract class Modifier : MonoBehaviour
{
    protected CarDynamics carDynamics;
    protected Rigidbody body;

    private float torqueHelperStrength = 1f;
    private float stabilityHelperStrength = 1f;
    private float brakeHelperStrength = 1f;
    private float cogHelperStrength;

    public virtual void Start()
    {
        carDynamics = GetComponent<CarDynamics>();
        body = GetComponent<Rigidbody>();
        // The centre of gravity is held at the car's own height.
        cogHelperStrength = body != null ? body.centerOfMass.y : 0f;
        RefreshStabilityHelperStrength();
    }

    protected abstract void COGHelper(out float COGYShift, float absLateralSlip, float strength);
    protected abstract void TorqueHelper(float absLateralSlip, float lateralSlip, float strength);
    protected abstract void StabilityHelper(float absLateralSlip, float lateralSlip, float stabilityHelperStrength);
    protected abstract void BrakeHelper(float brakeHelperStrength);
    protected abstract void ResetParameters();

    public void RefreshTorqueHelperStrength(float strength)
    {
        torqueHelperStrength = strength;
    }

    // The saved stability assist setting, 0 to 10, as a 0 to 1 strength.
    public void RefreshStabilityHelperStrength()
    {
        stabilityHelperStrength = GameSave.GetInt("SETTINGS_STABILITY_ASSIST", 10) / 10f;
    }

    protected void SetCOGYPosition(float y)
    {
        Vector3 centre = body.centerOfMass;
        body.centerOfMass = new Vector3(centre.x, y, centre.z);
    }

    protected virtual void FixedUpdate()
    {
        if (body == null || carDynamics == null)
        {
            return;
        }
        float lateralSlip = body.transform.InverseTransformDirection(body.velocity).x;
        float absLateralSlip = Mathf.Abs(lateralSlip);
        float shift;
        COGHelper(out shift, absLateralSlip, cogHelperStrength);
        TorqueHelper(absLateralSlip, lateralSlip, torqueHelperStrength);
        StabilityHelper(absLateralSlip, lateralSlip, stabilityHelperStrength);
        BrakeHelper(brakeHelperStrength);
    }

    protected virtual void OnDisable()
    {
        ResetParameters();
    }
}
