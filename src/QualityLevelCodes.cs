/// <summary>
/// The five quality levels in SETTINGS_QUALITY_LEVEL order, 0 to 4.
/// </summary>
public enum QualityLevelCodes
{
    Low,
    Medium,
    High,
    Highest,
    Ultra,
}
