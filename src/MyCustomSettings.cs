/*
 * Plain serializable record of crowd-tuning values that Unity saves with the object holding it and
 * shows in the Inspector. It has no methods, defaults or checks: every field is zero until set,
 * and a Vector2 range is kept as entered even when x is above y.
 */
using UnityEngine;

/// <summary>
/// Crowd behaviour tuning for CrowdMotivator: ranges are (min, max); _crowdResetSpeed's z scales
/// the reset speed.
/// </summary>
[System.Serializable]
public class MyCustomSettings
{
    public Vector2 _crowdSpeedRange;
    public Vector3 _crowdResetSpeed;
    public Vector2 _crowdHopTime;
    public Vector2 _crowdWaitRange;
    public float _randomness;
    public float _selfAvoidence;
    public float _falloff;
    public float _dynamicFalloff;
    public float _maxCarSpeed;
    public float _maxCarSpeedAvoidance;
    public float _avoidanceDistance;
    public float _avoidanceDistance2;
    public float _avoidanceDamping;
    public float _carAvoidenceSpeed;
    public float _lookaheadDistance;
    public float _lookaheadAvoidenceDistance;
    public float _lookaheadAvoidenceStrength;
    public float _fear;
    public float _spread;
    public float _spreadMin;
    public float _hopSpeed;
    public float _hopHeight;
}
