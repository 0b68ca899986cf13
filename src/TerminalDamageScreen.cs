/*
 * Stage screen with retire, restart and replay buttons and a crash-speed label filled from
 * GetSpeedOfCrashText.
 */
using UnityEngine;
using UnityEngine.UI;

public class TerminalDamageScreen : StageScreen {

	public Text SpeedOfCrashText;

	public Button RetireButton;
	public Button RestartButton;
	public Button ViewReplayButton;

	public void SetSpeedOfCrashText() {
		SpeedOfCrashText.text = GetSpeedOfCrashText();
	}

	public static string GetSpeedOfCrashText() {
		return string.Empty;
	}
}
