/*
 * Shows collectable progress for the current freeroam area as dimmed or lit icons. RefreshUI reads
 * the area of the current rally stage and recolours the van image, tape images, RALLY letters and
 * viewpoint images from the collectable manager's counts. It runs when called directly and on each
 * onCollectableChange event while this component is enabled. Each icon gets the locked colour
 * (alpha 0.17) or the unlocked colour (alpha 0.9).
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeroamHudManager : MonoBehaviour
{
    
    public Image Van;
    public Image[] Tapes;
    public Text[] RALLY;
    public Image[] Viewpoints;

    private const string COLLECTABLE_STRING_FORMAT = "FREEROAM_{0}_{1}";

    private readonly Color COLLECTABLE_LOCKED_COLOR = new Color(1, 1, 1, 0.17f);
    private readonly Color COLLECTABLE_UNLOCKED_COLOR = new Color(1, 1, 1, 0.9f);

    /// <summary>
    /// Subscribing in OnEnable and unsubscribing in OnDisable keeps a disabled or destroyed HUD
    /// from receiving collectable events.
    /// </summary>
    private void OnEnable()
    {
        CollectableManager.onCollectableChange += EventUpdateUI;
    }

    private void OnDisable()
    {
        CollectableManager.onCollectableChange -= EventUpdateUI;
    }

    /// <summary>
    /// Sets the display based on the current stage set in the FreeroamRallyData
    /// </summary>
    public void RefreshUI()
    {
        var area = GameModeManager.FreeroamManager.RallyData.GetCurrentStage().Area;
        
        UpdateVanImage(area);
        UpdateTapeImages(area);
        UpdateRallyLetters(area);
        UpdateViewpointImages(area);
    }

    /// <summary>
    /// Portion of function declaration that allows for the display to be updated based on the event.
    /// </summary>
    private void EventUpdateUI(CollectableManager.Collectables type, AreaManager.Areas area, int index)
    {
        // The event arguments are ignored, and the whole HUD is redrawn for the current stage's
        // area rather than the area in the event.
        RefreshUI();
    }

    private void UpdateVanImage(AreaManager.Areas area)
    {
        if (Van != null)
        {
            // The key is built from the area and collectable enum names, and the van counts as
            // collected only when the stored value is exactly 1.
            var key = string.Format(
                COLLECTABLE_STRING_FORMAT, area, CollectableManager.Collectables.VAN);
            var unlocksCount = GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(key);

            Van.color = (unlocksCount == 1) ? 
                COLLECTABLE_UNLOCKED_COLOR : 
                COLLECTABLE_LOCKED_COLOR;
            
            return;
        }
        print("Van image not assigned in DisplayStageInfoFreeroam");
    }
    
    private void UpdateTapeImages(AreaManager.Areas area)
    {
        if (Tapes.Length > 0)
        {
            var tapeCount = GameModeManager.FreeroamManager.CollectableManager
                .GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.TAPE, area);

            for (int i = 0; i < Tapes.Length; i++)
            {
                // Tapes are lit in order rather than by which tape was found: with tapeCount 2 and
                // five images, indices 0 and 1 are unlocked and 2 to 4 locked.
                Tapes[i].color = (i + 1 <= tapeCount) ? 
                    COLLECTABLE_UNLOCKED_COLOR : 
                    COLLECTABLE_LOCKED_COLOR;
            }
            return;
        }
        print("Tape images not assigned in DisplayStageInfoFreeroam");
    }
    
    private void UpdateRallyLetters(AreaManager.Areas area)
    {
        if (RALLY.Length > 0)
        {
            for (int i = 0; i < RALLY.Length; i++)
            {
                var key = string.Format(
                    COLLECTABLE_STRING_FORMAT, area, CollectableManager.Collectables.RALLY);
                // Each letter has its own key, so the third letter reads the key ending in
                // _RALLY_2 and lights independently of the others.
                key += "_" + i.ToString();
                
                var unlocksCount = GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(key);
                
                RALLY[i].color = (unlocksCount == 1) ? 
                    COLLECTABLE_UNLOCKED_COLOR :
                    COLLECTABLE_LOCKED_COLOR;
            }
            return;
        }
        print("RALLY letter images not assigned in DisplayStageInfoFreeroam");
    }
    
    private void UpdateViewpointImages(AreaManager.Areas area)
    {
        if (Viewpoints.Length > 0)
        {
            var viewCount = GameModeManager.FreeroamManager.CollectableManager
                .GetTotalUnlocksOfTypeInArea(CollectableManager.Collectables.VIEW, area);

            for (int i = 0; i < Viewpoints.Length; i++)
            {
                Viewpoints[i].color = (i + 1 <= viewCount) ?
                    COLLECTABLE_UNLOCKED_COLOR :
                    COLLECTABLE_LOCKED_COLOR;
            }
        }
        else
        {
            print("View images not assigned in DisplayStageInfoFreeroam");
        }
        
    }
}
