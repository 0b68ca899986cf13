// Stand-in for the car physics package: CarDynamics (surface types, air density, wheel contact, the car's skid marks and brake effects).
using UnityEngine;

public class CarDynamics : MonoBehaviour
{
    public enum SurfaceType
    {
        tarmac,
        grass,
        gravel,
        offroad,
        snow,
        snow_off
    }

    public float airDensity = 1.2f;
    public Skidmarks skidmarks;
    // The game's BrakeEffects under the car; typed dynamic because that class lives in the game's assembly.
    public dynamic brakeEffects;

    protected virtual void Awake()
    {
        foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>(true))
        {
            if (behaviour.GetType().Name == "BrakeEffects")
            {
                brakeEffects = behaviour;
                break;
            }
        }
    }

    public bool AllWheelsOnGround()
    {
        return WheelsInAir() == 0;
    }

    public bool AtLeastTwoWheelsAirborne()
    {
        return WheelsInAir() >= 2;
    }

    private int WheelsInAir()
    {
        Axles axles = GetComponent<Axles>();
        int count = 0;
        if (axles != null)
        {
            foreach (Wheel wheel in axles.allWheels)
            {
                if (!wheel.onGroundDown)
                {
                    count++;
                }
            }
        }
        return count;
    }
}
