/*
 * Fills the freeroam location panel: name, surfaces, area sprites, collectable icons and a goals
 * percentage. Weather is set separately through UpdateWeather. Each collectable icon shows one of
 * two alpha levels, chosen by unlock state read from the freeroam collectable manager. Tapes use a
 * per-area unlock count, while rally letters and the van use per-collectable ids built from the
 * area name. Missing icon references only log a warning.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using UnityEngine.Serialization;


public class DisplayStageInfoFreeroam : MonoBehaviour
{
    /// <summary>
    /// Alpha given to icons of unlocked collectables; the locked value dims the rest.
    /// </summary>
    [SerializeField]
    float COLLECTABLE_UNLOCKED_ALPHA = 1f;

    [SerializeField]
    float COLLECTABLE_LOCKED_ALPHA = .37f;

    /// <summary>
    /// Localization key for the label before the percentage.
    /// </summary>
    string GOALS_KEY = "goals";
    
    
    public Text StageName;
    public Text Surface;
    public Text Weather;
    public Text PercentageText;
    public Image TrackSilhouette;
    public Image StageBackground;
    public Image[] tapeImages;
    /// <summary>
    /// Keeps values saved under the old field name.
    /// </summary>
    [FormerlySerializedAs("rallyLetterImages")] public Text[] rallyLetterTexts;
    public Image vanImage;


    public void UpdateStageInfo(FreeroamLocation freeroamLocation)
    {
        StageName.text = freeroamLocation.Name;
        Surface.text = freeroamLocation.GetRoadSurfacesString();
        TrackSilhouette.sprite = GetSilhouetteFromStageData(freeroamLocation.Area);
        StageBackground.sprite = GetBackgroundFromStageData(freeroamLocation.Area);
        UpdateCollectableImages(freeroamLocation.Area);
        UpdateGoalpercentage(freeroamLocation.Area);
    }

    public void UpdateWeather(ConditionTypes.Weather weather)
    {
        // Uses the lowercased enum name, not a localized string.
        Weather.text = weather.ToString().ToLower();
    }

    void UpdateCollectableImages(AreaManager.Areas area)
    {
        UpdateTapeImages(area);
        UpdateRallyLetters(area);
        UpdateVanImage(area);
    }

    void UpdateGoalpercentage(AreaManager.Areas area)
    {
        // The totals come from GetTypeTotal, which takes no area, while unlocks are counted for
        // the given area. Example: 5 unlocked out of 20 gives 25%. The counters are floats, so a
        // total of zero divides without throwing.
        float unlockedCounter = 0;
        float totalCounter = 0;

        totalCounter += GameModeManager.FreeroamManager.CollectableManager.GetTypeTotal(CollectableManager.Collectables.TAPE);
        totalCounter += GameModeManager.FreeroamManager.CollectableManager.GetTypeTotal(CollectableManager.Collectables.VAN);
        totalCounter += GameModeManager.FreeroamManager.CollectableManager.GetTypeTotal(CollectableManager.Collectables.RALLY);
        totalCounter += GameModeManager.FreeroamManager.CollectableManager.GetTypeTotal(CollectableManager.Collectables.VIEW);

        unlockedCounter += GameModeManager.FreeroamManager.CollectableManager.GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.TAPE, area);
        unlockedCounter += GameModeManager.FreeroamManager.CollectableManager.GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.VAN, area);
        unlockedCounter += GameModeManager.FreeroamManager.CollectableManager.GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.RALLY, area);
        unlockedCounter += GameModeManager.FreeroamManager.CollectableManager.GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.VIEW, area);


        PercentageText.text = string.Format("{0} | {1}%", LocalizationManager.GetTranslation(GOALS_KEY),
            GetPercentage(unlockedCounter, totalCounter));
    }

    Sprite GetSilhouetteFromStageData(AreaManager.Areas area)
    {
        string spriteFilename = "";

        // COUNT or any other value leaves the filename empty. The failed load is then logged, and
        // null is returned.
        switch (area)
        {
            case AreaManager.Areas.FINLAND:
                spriteFilename = "FinlandFreeroam_C";
                break;
            case AreaManager.Areas.GERMANY:
                spriteFilename = "GermanyFreeroam_C";
                break;
            case AreaManager.Areas.JAPAN:
                spriteFilename = "JapanFreeroam_C";
                break;
            case AreaManager.Areas.NORWAY:
                spriteFilename = "NorwayFreeroam_C";
                break;
            case AreaManager.Areas.SARDINIA:
                spriteFilename = "SardiniaFreeroam_C";
                break;
        }

        string spriteLoadPath = "Sprites/TrackSilhouettes/";
        var sprite = Resources.Load<Sprite>(spriteLoadPath + spriteFilename);

        if (sprite == null)
        {
            Debug.LogError("Couldn't find track silhouette for " + spriteLoadPath + spriteFilename + "!");
        }

        return sprite;
    }

    Sprite GetBackgroundFromStageData(AreaManager.Areas area)
    {
        // FINLAND gives finland_freeroam.
        string spriteFilename = area.ToString().ToLower() + "_freeroam";

        string spriteLoadPath = "Sprites/TrackBackgrounds/";
        var sprite = Resources.Load<Sprite>(spriteLoadPath + spriteFilename);

        if (sprite == null)
        {
            Debug.LogError("Couldn't find track background for " + spriteLoadPath + spriteFilename + "!");
        }

        return sprite;
    }

    void UpdateTapeImages(AreaManager.Areas area)
    {
        if (tapeImages.Length > 0)
        {
            int tapesUnlockedInArea =
                GameModeManager.FreeroamManager.CollectableManager.GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.TAPE,
                    area);

            // Every image takes the RGB of the first image, which is read before the loop changes
            // it.
            Color defaultImageColor = tapeImages[0].color;
            for (int i = 0; i < tapeImages.Length; i++)
            {
                Color color = defaultImageColor;
                // Image i is lit when i+1 does not exceed the unlock count. Example: 3 unlocked
                // across 5 images lights indices 0 to 2.
                color.a = i + 1 <= tapesUnlockedInArea
                    ? COLLECTABLE_UNLOCKED_ALPHA
                    : COLLECTABLE_LOCKED_ALPHA;
                tapeImages[i].color = color;
            }
        }
        else
        {
            Debug.LogWarning("Tape images not assigned in DisplayStageInfoFreeroam");
        }
    }

    void UpdateRallyLetters(AreaManager.Areas area)
    {
        if (rallyLetterTexts.Length > 0)
        {
            Color lockedAlpha = rallyLetterTexts[0].color;
            Color unlockedAlpha = new Color(lockedAlpha.r, lockedAlpha.g, lockedAlpha.b, COLLECTABLE_UNLOCKED_ALPHA);
            Color lockedLetterColor = new Color(lockedAlpha.r, lockedAlpha.g, lockedAlpha.b, COLLECTABLE_LOCKED_ALPHA);

            for (int i = 0; i < rallyLetterTexts.Length; i++)
            {
                // The enum formats by name, so FINLAND's first letter checks
                // FREEROAM_FINLAND_RALLY_0. A letter counts as unlocked only when the result is
                // exactly 1.
                string collectableId = string.Format("FREEROAM_{0}_RALLY_{1}", area, i);
                rallyLetterTexts[i].color = GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(collectableId) == 1
                    ? unlockedAlpha
                    : lockedLetterColor;
            }
        }
        else
        {
            Debug.LogWarning("RALLY letter images not assigned in DisplayStageInfoFreeroam");
        }
    }

    void UpdateVanImage(AreaManager.Areas area)
    {
        if (vanImage != null)
        {
            // FINLAND checks FREEROAM_FINLAND_VAN.
            string collectableId = string.Format("FREEROAM_{0}_VAN", area);
            int vanUnlocked = GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(collectableId);
            Color imageColor = vanImage.color;
            imageColor.a = vanUnlocked == 1 ? COLLECTABLE_UNLOCKED_ALPHA : COLLECTABLE_LOCKED_ALPHA;
            vanImage.color = imageColor;
        }
        else
        {
            Debug.LogWarning("Van image not assigned in DisplayStageInfoFreeroam");
        }
    }

    int GetPercentage(float unlockedCount, float totalCount)
    {
        // Scales the ratio to a whole percent, rounded to the nearest integer.
        return Mathf.RoundToInt(unlockedCount / totalCount * 100);
    }
}
