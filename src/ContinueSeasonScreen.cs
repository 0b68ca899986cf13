/*
 * Shows the current career season's year and a localized in-progress label, leaving the text
 * untouched when no season exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueSeasonScreen : MonoBehaviour {

	public Text SeasonText;

	void Start() {
		Refresh();
	}

	public void Refresh() {
		if(GameModeManager.CareerManager.GetCurrentSeason() != null) {
			SeasonText.text = GameModeManager.CareerManager.GetCurrentSeason().Year + " " + I2.Loc.ScriptLocalization.in_progress;
		}
	}

}
