/*
 * Applies aerodynamic downforce and drag to a car's Rigidbody from a wing point. Init finds the
 * Rigidbody and CarDynamics up the hierarchy and sets drag coefficient, angle of attack and area
 * from the current game mode's car class. Front wings get 95 percent of that area. FixedUpdate
 * then combines those values with CarDynamics' airDensity and horizontal speed squared to push the
 * body down and back at the wing's position. Until Init runs, body stays null and FixedUpdate does
 * nothing.
 */
using System;
using UnityEngine;

public class Wing : MonoBehaviour
{
    private const float MAX_PERFORMANCE_DEGRADATION = 0.9f;

    /// <summary>
    /// Per-class values. The SIXTIES, SEVENTIES and EIGHTIES sets match what Init assigns for
    /// GROUP_2, GROUP_3 and GROUP_4, and the other sets match the classes of the same name.
    /// </summary>
    private const float SIXTIES_DRAG = 0.06f;

    private const int SIXTIES_ANGLEOFATTACK = 3;

    private const float SIXTIES_AREA = 3f;

    private const float SEVENTIES_DRAG = 0.06f;

    private const int SEVENTIES_ANGLEOFATTACK = 4;

    private const float SEVENTIES_AREA = 4f;

    private const float EIGHTIES_DRAG = 0.05f;

    private const int EIGHTIES_ANGLEOFATTACK = 4;

    private const float EIGHTIES_AREA = 6f;

    private const float GROUP_B_DRAG = 0.04f;

    private const int GROUP_B_ANGLEOFATTACK = 6;

    private const float GROUP_B_AREA = 7f;

    private const float GROUP_S_DRAG = 0.04f;

    private const int GROUP_S_ANGLEOFATTACK = 6;

    private const float GROUP_S_AREA = 7f;

    private const float GROUP_A_DRAG = 0.04f;

    private const int GROUP_A_ANGLEOFATTACK = 6;

    private const float GROUP_A_AREA = 8f;

    private const float BONUS_VANS_DRAG = 0.06f;

    private const int BONUS_VANS_ANGLEOFATTACK = 2;

    private const float BONUS_VANS_AREA = 3f;

    private const float BONUS_PIAGGIO_DRAG = 0.06f;

    private const int BONUS_PIAGGIO_ANGLEOFATTACK = 2;

    private const float BONUS_PIAGGIO_AREA = 3f;

    private const float BONUS_DAKAR_DRAG = 0.06f;

    private const int BONUS_DAKAR_ANGLEOFATTACK = 2;

    private const float BONUS_DAKAR_AREA = 3f;

    private const float BONUS_LOGGING_DRAG = 0.06f;

    private const int BONUS_LOGGING_ANGLEOFATTACK = 2;

    private const float BONUS_LOGGING_AREA = 3f;

    /// <summary>
    /// Hidden because Init overwrites both from the car class before any force can be computed.
    /// </summary>
    [HideInInspector] public float dragCoefficient = 0.05f;

    [HideInInspector] public int angleOfAttack = 1;

    public Wing.WING_POSITION WingPosition;

    /// <summary>
    /// Editable in the inspector, but Init replaces it, so the inspector value lasts only until
    /// Init runs.
    /// </summary>
    public float area = 1f;

    /// <summary>
    /// Last magnitudes applied. They keep their old values when speed falls below the threshold
    /// rather than dropping to zero.
    /// </summary>
    public float downForce;

    public float dragForce;

    private Rigidbody body;

    private Transform myTransform;

    private CarDynamics cardynamics;

    public void Init()
    {
        Transform parent = base.transform;
        this.myTransform = base.transform;
        // Searches this object and its ancestors for the nearest Rigidbody. If none exists, body
        // stays null and the wing applies no force.
        while (parent != null && parent.GetComponent<Rigidbody>() == null)
        {
            parent = parent.parent;
        }
        if (parent != null)
        {
            this.body = parent.GetComponent<Rigidbody>();
        }
        parent = base.transform;
        // A CarDynamics must sit on this object or an ancestor, because this loop stops only on
        // finding one and FixedUpdate needs its airDensity.
        while (parent.GetComponent<CarDynamics>() == null)
        {
            parent = parent.parent;
        }
        this.cardynamics = parent.GetComponent<CarDynamics>();
        // The class comes from the current game mode's season data, not from the car this wing is
        // on.
        switch (GameModeManager.GetSeasonDataCurrentGameMode().CarClass)
        {
            case Car.CarClass.GROUP_2:
                this.dragCoefficient = 0.06f;
                this.angleOfAttack = 3;
                this.area = 3f;
                // Front wings take 95 percent of the class area, so a GROUP_2 front wing gets 3 ×
                // 0.95 = 2.85. The return and the break both end Init.
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.GROUP_3:
                this.dragCoefficient = 0.06f;
                this.angleOfAttack = 4;
                this.area = 4f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.GROUP_4:
                this.dragCoefficient = 0.05f;
                this.angleOfAttack = 4;
                this.area = 6f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.GROUP_B:
                this.dragCoefficient = 0.04f;
                this.angleOfAttack = 6;
                this.area = 7f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.GROUP_S:
                this.dragCoefficient = 0.04f;
                this.angleOfAttack = 6;
                this.area = 7f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.GROUP_A:
                this.dragCoefficient = 0.04f;
                this.angleOfAttack = 6;
                this.area = 8f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.BONUS_VANS:
                this.dragCoefficient = 0.06f;
                this.angleOfAttack = 2;
                this.area = 3f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                this.dragCoefficient = 0.06f;
                this.angleOfAttack = 2;
                this.area = 3f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.BONUS_DAKAR:
                this.dragCoefficient = 0.06f;
                this.angleOfAttack = 2;
                this.area = 3f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            case Car.CarClass.BONUS_LOGGING:
                this.dragCoefficient = 0.06f;
                this.angleOfAttack = 2;
                this.area = 3f;
                if (this.WingPosition == Wing.WING_POSITION.FRONT)
                {
                    this.area *= 0.95f;
                    return;
                }
                break;
            default:
                // A class without a case stops Init here, after body and cardynamics are already
                // set. FixedUpdate then still applies forces using the field defaults.
                throw new Exception("UNKNOWN CAR CLASS");
        }
    }

    private void FixedUpdate()
    {
        if (this.body != null)
        {
            // Squared speed in the world horizontal plane only; vertical velocity is ignored, and
            // the 0.1 threshold is about 0.32 units per second.
            float num = this.body.velocity.x * this.body.velocity.x + this.body.velocity.z * this.body.velocity.z;
            if (num > 0.1f)
            {
                // Downforce equals drag times angleOfAttack. For a GROUP_B rear wing at 20 units
                // per second, drag is 0.5 × 0.04 × 7 × 400 = 56 × airDensity and downforce is six
                // times that, 336 × airDensity.
                this.downForce = 0.5f * this.area * angleOfAttack * this.dragCoefficient * this.cardynamics.airDensity * num;
                this.dragForce = 0.5f * this.dragCoefficient * this.area * this.cardynamics.airDensity * num;
                // Forces act at the wing's position, so besides pushing the body they also add
                // torque about its centre of mass. Drag follows the wing's backward axis rather
                // than the velocity.
                this.body.AddForceAtPosition(-this.downForce * this.myTransform.up, this.myTransform.position);
                this.body.AddForceAtPosition(-this.dragForce * this.myTransform.forward, this.myTransform.position);
            }
        }
    }

    public void AddDamage()
    {
    }

    public void RemoveDamage()
    {
    }

    /// <summary>
    /// FRONT scales Init's area by 0.95; REAR keeps the full class area.
    /// </summary>
    public enum WING_POSITION
    {
        FRONT,
        REAR
    }
}
