// Stand-in for the car physics package: Wheel (geometry, steering, contact and surface, slip, brake torque, punctures).
using UnityEngine;

public class Wheel : MonoBehaviour
{
    public float radius = 0.34f;
    public float suspensionTravel = 0.2f;
    public float compression;
    public float maxSteeringAngle = 33f;
    public float steering;
    public float brakeFrictionTorque = 1500f;
    public float slipVelo;
    public float longitudinalSlip;
    public bool isOnPuddle;
    public CarDynamics.SurfaceType surfaceType;
    public bool onGroundDown = true;
    public RaycastHit hitDown;
    public int lastSkid = -1;
    public bool tirePuncture;
    public bool tireOffRim;

    // The wheel's position in the car body's space.
    public Vector3 pos
    {
        get
        {
            Axles car = GetComponentInParent<Axles>();
            return car != null ? car.transform.InverseTransformPoint(transform.position) : transform.localPosition;
        }
    }

    public void DoTirePuncture()
    {
        tirePuncture = true;
    }

    public void RepairTirePunctureOrOffRim()
    {
        tirePuncture = false;
        tireOffRim = false;
    }

    public void ResetWheelForRestart()
    {
        onGroundDown = true;
        compression = 0f;
        slipVelo = 0f;
        longitudinalSlip = 0f;
        lastSkid = -1;
    }
}
