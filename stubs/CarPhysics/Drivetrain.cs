// Stand-in for the car physics package: Drivetrain (gears and shifting, engine figures, speeds derived from the car's Rigidbody).
using UnityEngine;

public class Drivetrain : MonoBehaviour
{
    public enum TransmissionForParticles
    {
        FWD,
        RWD,
        AWD
    }

    // Gear 0 is reverse, 1 neutral, 2 and up the forward gears.
    private const int TOP_GEAR = 7;

    public TransmissionForParticles transmissionForParticles = TransmissionForParticles.RWD;
    public int gear = 1;
    public int nextGear = 1;
    public bool automatic = true;
    public bool changingGear;
    public float shiftTime = 0.5f;
    public float maxPower = 150f;
    public float maxTorque = 200f;
    public float powerMultiplier = 1f;
    public float engineAngularVelo;
    public float engineFrictionFactor = 0.25f;
    public float engineInertia = 0.3f;
    public bool canStall = true;
    public bool StallNow;
    public bool HasLoadedSetup;

    private float shiftTimer;

    public float rpm
    {
        get { return engineAngularVelo * 60f / (2f * (float)System.Math.PI); }
    }

    // Forward speed of the car body, in metres per second.
    public float velo
    {
        get
        {
            Rigidbody body = GetComponent<Rigidbody>();
            return body != null ? body.transform.InverseTransformDirection(body.velocity).z : 0f;
        }
    }

    // No tyre slip is simulated, so the tyres roll at the body's forward speed.
    public float wheelTireVelo
    {
        get { return velo; }
    }

    protected virtual void Start()
    {
        SetTransmissionType();
    }

    public void Init()
    {
        changingGear = false;
        shiftTimer = 0f;
        nextGear = gear;
        StallNow = false;
    }

    public void Shift(int targetGear, bool restartShift)
    {
        targetGear = Mathf.Clamp(targetGear, 0, TOP_GEAR);
        if (targetGear == gear && !changingGear)
        {
            return;
        }
        nextGear = targetGear;
        if (!changingGear || restartShift)
        {
            shiftTimer = 0f;
        }
        changingGear = true;
    }

    public void SetTransmissionType()
    {
        // The saved transmission setting: 0 is automatic, 1 manual.
        automatic = GameSave.GetInt("SETTINGS_TRANSMISSION", 0) == 0;
    }

    protected virtual void FixedUpdate()
    {
        if (StallNow)
        {
            if (canStall)
            {
                engineAngularVelo = 0f;
            }
            StallNow = false;
        }
        if (changingGear)
        {
            shiftTimer += Time.fixedDeltaTime;
            if (shiftTimer >= shiftTime)
            {
                gear = nextGear;
                changingGear = false;
                shiftTimer = 0f;
            }
        }
    }
}
