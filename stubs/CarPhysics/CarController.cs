// Stand-in for the car physics package: CarController (reads the inputs each physics step, eases throttle, brake and steering, asks for gear changes).
using UnityEngine;

public abstract class CarController : MonoBehaviour
{
    [HideInInspector]
    public Drivetrain drivetrain;
    [HideInInspector]
    public Rigidbody playerRigidbody;

    public float throttleTime = 0.1f;
    public float throttleReleaseTime = 0.1f;
    public float brakesTime = 0.1f;
    public float steerTime = 0.13f;
    public float steerReleaseTime = 0.06f;
    public bool steerAssistance = true;

    [HideInInspector]
    public float throttle;
    [HideInInspector]
    public float brake;
    [HideInInspector]
    public float throttleInput;
    [HideInInspector]
    public float brakeInput;
    [HideInInspector]
    public float steerInput;
    [HideInInspector]
    public float handbrakeInput;
    [HideInInspector]
    public float clutchInput;
    [HideInInspector]
    public bool startEngineInput;
    [HideInInspector]
    public bool brakeKey;

    private float steering;
    private float steerCorrectionFactor;

    protected abstract void GetInput(out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear);

    public void SetSteerCorrectionFactor(float factor)
    {
        steerCorrectionFactor = factor;
    }

    protected virtual void Start()
    {
        if (drivetrain == null)
        {
            drivetrain = GetComponent<Drivetrain>();
        }
    }

    protected virtual void FixedUpdate()
    {
        if (drivetrain == null)
        {
            return;
        }
        int targetGear;
        GetInput(out throttleInput, out brakeInput, out steerInput, out handbrakeInput, out clutchInput, out startEngineInput, out targetGear);
        float dt = Time.fixedDeltaTime;
        throttle = Ease(throttle, Mathf.Clamp01(throttleInput), throttleTime, throttleReleaseTime, dt);
        brake = Ease(brake, Mathf.Clamp01(brakeInput), brakesTime, brakesTime, dt);
        steering = Ease(steering, Mathf.Clamp(steerInput, -1f, 1f), steerTime, steerReleaseTime, dt);
        brakeKey = brakeInput > 0f;
        Axles axles = GetComponent<Axles>();
        if (axles != null)
        {
            if (axles.frontAxle.leftWheel != null)
            {
                axles.frontAxle.leftWheel.steering = steering;
            }
            if (axles.frontAxle.rightWheel != null)
            {
                axles.frontAxle.rightWheel.steering = steering;
            }
        }
        if (targetGear != drivetrain.gear && !drivetrain.changingGear)
        {
            drivetrain.Shift(targetGear, false);
        }
    }

    // Moves toward the target at full travel per pressTime when the magnitude grows, per releaseTime when it falls.
    private static float Ease(float current, float target, float pressTime, float releaseTime, float dt)
    {
        float time = Mathf.Abs(target) > Mathf.Abs(current) ? pressTime : releaseTime;
        float step = time > 0f ? dt / time : float.MaxValue;
        return Mathf.Abs(target - current) <= step ? target : current + Mathf.Sign(target - current) * step;
    }
}
