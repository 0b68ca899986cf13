using UnityEngine;

public static class MathUtilities
{
    // 0..1 mapped onto min..max, clamped; e.g. 0.5 in 2..3 gives 2.5.
    public static float returnFloatInRange01(float value01, float min, float max)
    {
        return Mathf.Lerp(min, max, value01);
    }

    // A percentage (0..100) mapped onto min..max, clamped.
    public static float returnFloatInRangePercentage(float percentage, float min, float max)
    {
        return Mathf.Lerp(min, max, percentage / 100f);
    }

    // The inverse of returnFloatInRange01: value in min..max as 0..1, clamped.
    public static float returnPercentFromValueInRange(float value, float min, float max)
    {
        return Mathf.InverseLerp(min, max, value);
    }

    // 1 or -1 with equal chance.
    public static int GetRandomSignNumber()
    {
        return Random.Range(0, 2) == 0 ? -1 : 1;
    }

    public static float ConvertKilometresToMiles(float kilometres)
    {
        return kilometres * 0.621371f;
    }
}
