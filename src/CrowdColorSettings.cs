using UnityEngine;

/// <summary>
/// Each crowd member's colour is drawn from _color at a random point.
/// </summary>
[System.Serializable]
public class CrowdColorSettings
{
    public Gradient _color = new Gradient();
}
