// Stand-in for UnityEngine.UI selectables (Selectable, Button, Slider, Navigation): selection goes through EventSystem.current.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public struct Navigation
    {
        public enum Mode
        {
            None = 0,
            Horizontal = 1,
            Vertical = 2,
            Automatic = 3,
            Explicit = 4
        }

        public Mode mode { get; set; }
        public Selectable selectOnUp { get; set; }
        public Selectable selectOnDown { get; set; }
        public Selectable selectOnLeft { get; set; }
        public Selectable selectOnRight { get; set; }
    }

    public class Selectable : UIBehaviour, ISelectHandler, IDeselectHandler, IPointerDownHandler
    {
        public enum Transition
        {
            None,
            ColorTint,
            SpriteSwap,
            Animation
        }

        private bool isInteractable = true;

        public Navigation navigation { get; set; } = new Navigation { mode = Navigation.Mode.Automatic };
        public Transition transition { get; set; } = Transition.ColorTint;

        public bool interactable
        {
            get { return isInteractable; }
            set
            {
                if (isInteractable == value)
                {
                    return;
                }
                isInteractable = value;
                // A control made non-interactable while selected loses the selection; setting the same value does nothing.
                EventSystem system = EventSystem.current;
                if (!value && system != null && system.currentSelectedGameObject == gameObject)
                {
                    system.SetSelectedGameObject(null);
                }
            }
        }

        // Also false when a CanvasGroup above the control blocks interaction.
        public virtual bool IsInteractable()
        {
            if (!isInteractable)
            {
                return false;
            }
            // Unity stops this walk at a group with ignoreParentGroups set; this stub checks every
            // CanvasGroup above.
            foreach (CanvasGroup group in GetComponentsInParent<CanvasGroup>())
            {
                if (group.enabled && !group.interactable)
                {
                    return false;
                }
            }
            return true;
        }

        public virtual void Select()
        {
            EventSystem system = EventSystem.current;
            if (system != null && !system.alreadySelecting)
            {
                system.SetSelectedGameObject(gameObject);
            }
        }

        public virtual void OnSelect(BaseEventData eventData)
        {
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
        }

        /// <summary>
        /// Any pointer button selects here; Unity's Selectable reacts only to the left button.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            EventSystem system = EventSystem.current;
            if (IsInteractable() && navigation.mode != Navigation.Mode.None && system != null)
            {
                system.SetSelectedGameObject(gameObject, eventData);
            }
        }
    }

    public class Button : Selectable, ISubmitHandler, IPointerClickHandler
    {
        [System.Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (isActiveAndEnabled && IsInteractable())
            {
                onClick.Invoke();
            }
        }

        /// <summary>
        /// Any button clicks here; Unity's Button ignores all but the left button.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && IsInteractable())
            {
                onClick.Invoke();
            }
        }
    }

    public class Slider : Selectable
    {
        private float sliderValue;

        // Unity's default range 0..1.
        public float value
        {
            get { return sliderValue; }
            // Unity's setter also invokes onValueChanged on a change; this stub has no such event.
            set { sliderValue = System.Math.Clamp(value, 0f, 1f); }
        }
    }
}
