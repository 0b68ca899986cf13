/*
 * Fills a stage panel's texts and images from a Stage. Both sprites are loaded from Resources,
 * using names built from the stage's area and the last character of its leaderboard prefix. A
 * missing sprite is logged, and null is then assigned to the image.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayStageInfo : MonoBehaviour
{
    public Text StageName;
    public Text Distance;
    public Text Surface;
    public Text Weather;
    public Image TrackSilhouette;
    public Image StageBackground;
    
    

    public void UpdateStageInfo(Stage stage)
    {
        StageName.text = stage.Name;
        Distance.text = stage.GetFormattedStageDistance();
        Surface.text = stage.GetRoadSurfacesString();
        Weather.text = stage.GetWeatherString().ToLower();
        TrackSilhouette.sprite = GetSilhouetteFromStageData(stage);
        StageBackground.sprite = GetBackgroundFromStageData(stage);
    }

    Sprite GetSilhouetteFromStageData(Stage stage)
    {
        string spriteFilename = FormatSilhouetteFilename(stage.LeaderboardStagePrefixString, stage.Area.ToString());

        string spriteLoadPath = "Sprites/TrackSilhouettes/";
        var sprite = Resources.Load<Sprite>(spriteLoadPath + spriteFilename);

        if (sprite == null)
        {
            Debug.LogError("Couldn't find track silhouette for " + spriteLoadPath + spriteFilename + "!");
        }

        return sprite;
    }

    string FormatSilhouetteFilename(string prefix, string area)
    {
        // Example: area FINLAND and a prefix ending in 6 give Finland6. Only the prefix's last
        // character is kept, and an empty prefix or area throws on the index.
        string azF = char.ToUpper(area[0]) + area.Substring(1).ToLower();
        char numS = prefix[prefix.Length - 1];
        return azF + numS;
    }

    Sprite GetBackgroundFromStageData(Stage stage)
    {
        string spriteFilename = FormatBackgroundFilename(stage.LeaderboardStagePrefixString, stage.Area.ToString());

        string spriteLoadPath = "Sprites/TrackBackgrounds/";
        var sprite = Resources.Load<Sprite>(spriteLoadPath + spriteFilename);

        if (sprite == null)
        {
            Debug.LogError("Couldn't find track background for " + spriteLoadPath + spriteFilename + "!");
        }

        return sprite;
    }

    string FormatBackgroundFilename(string prefix, string area)
    {
        // The same inputs give finland_6 here.
        string azF = area.ToLower() + "_";
        char numS = prefix[prefix.Length - 1];
        return azF + numS;
    }
}
