// Stand-in for the car physics package: Setup, AerodynamicResistance, SoundController and Skidmarks.
using UnityEngine;

// Loads the car's setup into its parts; the stand-in's parts already hold their values, so loading marks them loaded.
public class Setup : MonoBehaviour
{
    protected virtual void Awake()
    {
        Drivetrain drivetrain = GetComponent<Drivetrain>();
        Axles axles = GetComponent<Axles>();
        AerodynamicResistance aerodynamicResistance = GetComponent<AerodynamicResistance>();
        if (drivetrain != null)
        {
            drivetrain.HasLoadedSetup = true;
        }
        if (axles != null)
        {
            axles.HasLoadedSetup = true;
        }
        if (aerodynamicResistance != null)
        {
            aerodynamicResistance.HasLoadedSetup = true;
        }
    }
}

public class AerodynamicResistance : MonoBehaviour
{
    public float Cx = 0.35f;
    public float Area = 2f;
    public bool HasLoadedSetup;
}

public class SoundController : MonoBehaviour
{
    private static readonly string[] HORN_ITEMS = { "horn1", "horn2", "horn3", "horn4", "horn5", "horn6", "horn7", "horn8" };

    public void PlayTirePunctureSound()
    {
        AudioController.Play("tire_puncture");
    }

    public void PlayRepairFlatTire()
    {
        AudioController.Play("repair_puncture");
    }

    public void StopHornSound()
    {
        foreach (string horn in HORN_ITEMS)
        {
            if (AudioController.IsPlaying(horn))
            {
                AudioController.Stop(horn);
            }
        }
    }
}

public class Skidmarks : MonoBehaviour
{
    private float skidmarkDistance = 100f;

    public void SetSkidmarkDistance(float distance)
    {
        skidmarkDistance = distance;
    }

    // No marks are laid in the stand-in, so there are none to clear.
    public void ClearAllSkidmarks()
    {
    }
}
