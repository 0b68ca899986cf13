/// <summary>
/// Names for two mixer groups and eight exposed volume parameters, including master. They are
/// public static rather than const, so any code can reassign them, and the text must match the
/// mixer asset.
/// </summary>
public class AudioMixerParameters
{
    public static string EngineGroup = "Engine";

    public static string EffectsGroup = "Effects";

    public static string MasterMixerParameter = "MasterVolume";

    public static string MusicMixerParameter = "MusicVolume";

    public static string UIMixerParameter = "UIVolume";

    public static string EngineMixerParameter = "EngineVolume";

    public static string ImpactsMixerParameter = "ImpactsVolume";

    public static string EffectsMixerParameter = "EffectsVolume";

    public static string AmbienceMixerParameter = "AmbienceVolume";

    public static string CarMixerParameter = "CarVolume";
}
