using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// Fading menu page used by PanelManager's stack. Hide stores the selected control and the next
/// Show selects it again.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public class Panel : MonoBehaviour
{
    public bool CanMakeSound = true;
    public GameObject FirstSelected;
    private GameObject LastSelected;
    // Set by Show and cleared by Hide: a panel pushed without being shown has no selection of its own to keep.
    private bool isShown;
    private CanvasGroup canvasGroup;
    public bool IsBasePanel;

    public bool AlwaysResetLastSelected;

    [SerializeField]
    public UnityEvent OnPanelPoppedEvent;

    [SerializeField]
    public UnityEvent OnPanelPushedEvent;

    void Start()
    {
        canvasGroup = GetComponent<CanvasGroup>();
        // Starts invisible; Show fades it in.
        canvasGroup.alpha = 0;
    }

    public void Show()
    {
        // Show can run before this panel's Start, so the CanvasGroup is fetched here as well.
        if (canvasGroup == null)
        {
            canvasGroup = GetComponent<CanvasGroup>();
        }

        isShown = true;
        // Make the gameobject slowly fade in
        LeanTween.alphaCanvas(canvasGroup, 1, 0.3f).setEaseInExpo().setIgnoreTimeScale(true);

        if (LastSelected == null && FirstSelected == null)
        {
            Debug.LogWarning("LastSelected == null && FirstSelected == null");
        }

        CustomButton button = null;

        // On the first Show, or always when AlwaysResetLastSelected is set, selection goes to
        // FirstSelected; otherwise to the control selected at the last Hide.
        if (LastSelected == null)
        {
            if (FirstSelected != null)
            {
                button = FirstSelected.GetComponent<CustomButton>();
                if (button != null)
                {
                    // Muted so that selecting the control from code plays no sound; the flag is
                    // set back to true right after.
                    button.CanMakeSound = false;
                }
            }

            EventSystem.current.SetSelectedGameObject(FirstSelected);

            // Mute and the restore the buttons CanMakeSound flag
            if (button != null)
            {
                button.CanMakeSound = true;
            }
        }
        else
        {
            // Mute and the restore the buttons CanMakeSound flag
            if (LastSelected != null)
            {
                button = LastSelected.GetComponent<CustomButton>();
                if (button != null)
                {
                    button.CanMakeSound = false;
                }
            }

            EventSystem.current.SetSelectedGameObject(LastSelected);

            // Mute and the restore the buttons CanMakeSound flag
            if (button != null)
            {
                button.CanMakeSound = true;
            }
        }
    }

    public void Hide()
    {
        if (canvasGroup == null)
        {
            canvasGroup = GetComponent<CanvasGroup>();
        }
        // Make the gameobject slowly fade away
        LeanTween.alphaCanvas(canvasGroup, 0, 0.3f).setEaseOutExpo().setIgnoreTimeScale(true);
       
        // LastSelected is never written when this flag is set, so it stays null and Show always
        // falls back to FirstSelected.
        if (!AlwaysResetLastSelected && isShown)
        {
            // Must be read before the next panel's Show changes the selection; PanelManager hides
            // the old top before showing the new one.
            LastSelected = EventSystem.current.currentSelectedGameObject;
        }
        isShown = false;

    }
   
    public void OnPanelPopped()
    {
        OnPanelPoppedEvent.Invoke();
    }
   
    public void OnPanelPushed()
    {
        OnPanelPushedEvent.Invoke();
    }
}
