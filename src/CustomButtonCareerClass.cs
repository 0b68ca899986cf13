/*
 * A career car-class selection button that reads CarClass's lock state and progress from the
 * career manager. Init must be called to look up its child widgets and apply that state. A locked
 * class shows the lock icon, hides the progress text and disables the component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(CanvasGroup))]
public class CustomButtonCareerClass : CustomButtonImproved {

	public Car.CarClass CarClass;
	bool isSelected;

	Text ClassText;

	Image LockedIcon;
	Text SeasonInProgressText;

	Image ClassImage;

	protected override void Start() {
		// Outside play mode this returns before base.Start runs.
		if(!Application.isPlaying) {
			return;
		}

		base.Start();

		// With no Selectable transition, the look comes only from the canvas group calls in
		// AssignProperties.
		transition = Transition.None;
	}

	public void Init() {
		AssignProperties();
	}

	protected virtual void AssignProperties() {
		canvasGroup = transform.GetComponent<CanvasGroup>();
		// Children are found by exact name; a missing child makes Find return null, and the
		// GetComponent call on it then throws.
		ClassText = transform.Find("Class").GetComponent<Text>();
		SeasonInProgressText = transform.Find("SeasonInProgress").GetComponent<Text>();
		LockedIcon = transform.Find("LockedIcon").GetComponent<Image>();

		ClassImage = transform.Find("ClassImage").GetComponent<Image>();

		LockedIcon.enabled = GameModeManager.CareerManager.GetCareerCarClass(CarClass).isLocked;

		if(GameModeManager.CareerManager.GetCareerCarClass(CarClass).isLocked == false) {
			SeasonInProgressText.enabled = true;
			// PercentageProgress is clamped to 0–1 before scaling, so 0.5 shows "50%", 1.3 shows
			// "100%" and -0.2 shows "0%".
			SeasonInProgressText.text = (Mathf.Clamp01(GameModeManager.CareerManager.GetCareerCarClass(CarClass).PercentageProgress) * 100f) + "%";
		} else {
			SeasonInProgressText.enabled = false;
		}

		// A disabled Selectable drops out of Unity's automatic navigation, so locked classes
		// cannot be reached.
		enabled = GameModeManager.CareerManager.GetCareerCarClass(CarClass).isLocked == false;

		// isSelected is only changed by OnSelect and OnDeselect, so this uses whatever selection
		// state exists when Init runs.
		if(isSelected) {
			EnableCanvasGroup();
		} else {
			DisableCanvasGroup();
		}
	}

	public override void OnSelect(BaseEventData eventData) {
		base.OnSelect(eventData);
		AudioController.Play(AudioItemIDConstants.ButtonSelected);
		isSelected = true;
	}

	public override void OnDeselect(BaseEventData eventData) {
		base.OnDeselect(eventData);
		isSelected = false;
	}
}
