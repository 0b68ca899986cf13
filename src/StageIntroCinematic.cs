/*
 * Plays the skippable camera and title sequence shown before a stage starts. BeginCinematic starts
 * DoCinematic, which places the camera rig, fades in a letterbox, shows area/rally and stage title
 * cards in timed steps, and then cycles through the dolly points forever. Update watches for any
 * key or player-0 button, halts every coroutine and tween, and runs FinishCinematic. That
 * coroutine hands control to the event manager, opens the next panel and disables the component.
 * All waits use WaitForSecondsRealtime, so they ignore Time.timeScale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Rewired;

public class StageIntroCinematic : MonoBehaviour {

	public CanvasGroup Letterbox;

	public Text FirstText;
	public Text SecondText;
	public Text FirstTextShadow;
	public Text SecondTextShadow;
	public RawImage DividingLine;
	public RawImage DividingLineShadow;

	/// <summary>
	/// Alpha that shadow texts fade up to, while the main texts go to full alpha.
	/// </summary>
	private float TRANSPARENT_TEXT_OPACITY = 0.57f;

	/// <summary>
	/// Field of view applied on every dolly cut.
	/// </summary>
	private float FOV = 50f;

	Transform StartingTransform;
	Transform DollyTransform1;
	Transform DollyTransform2;
	Transform DollyTransform3;
	Transform DollyTransform4;
	Transform DollyTransform5;

	List<Transform> DollyTransforms;
	/// <summary>
	/// Position in the dolly list that persists across DoDollyCamera calls and wraps back to 0.
	/// </summary>
	int DollyIndex;

	Transform cameraTransform;

	void Update() {
		// Update runs while the component is enabled. Pressing any key or any player-0 button
		// skips to FinishCinematic.
		if(Input.anyKeyDown || ReInput.players.GetPlayer(0).GetAnyButtonDown()) {
			StopAllCoroutines();
			// cancelAll stops every LeanTween tween, not just this component's, so the camera and
			// text tweens freeze where they are.
			LeanTween.cancelAll();
			StartCoroutine(FinishCinematic());
		}
	}

	public void BeginCinematic() {
		StartCoroutine(DoCinematic());
	}

	void FindStartingTransforms() {
		// The camera's parent is moved and rotated rather than the camera itself.
		cameraTransform = Camera.main.transform.parent.transform;
		StartingTransform = GameObject.Find("SpawnPositions/InitialCinematicCamera").transform;
		DollyTransform1 = GameObject.Find("SpawnPositions/DollyCamera1").transform;
		DollyTransform2 = GameObject.Find("SpawnPositions/DollyCamera2").transform;
		DollyTransform3 = GameObject.Find("SpawnPositions/DollyCamera3").transform;
		DollyTransform4 = GameObject.Find("SpawnPositions/DollyCamera4").transform;
		DollyTransform5 = GameObject.Find("SpawnPositions/DollyCamera5").transform;

		DollyTransforms = new List<Transform>();
		DollyTransforms.Add(DollyTransform1);
		DollyTransforms.Add(DollyTransform2);
		DollyTransforms.Add(DollyTransform3);
		DollyTransforms.Add(DollyTransform4);
		DollyTransforms.Add(DollyTransform5);

		// DoDollyCamera visits the dolly points in the list order left after Shuffle.
		DollyTransforms.Shuffle();
	}

	IEnumerator DoCinematic() {
		SetStartingPositions();

		// 1.5 s hold, then a 0.5 s letterbox fade and 1 s more, so titles start 3 s after
		// BeginCinematic.
		yield return new WaitForSecondsRealtime(1.5f);

		LeanTween.alphaCanvas(Letterbox, 1f, 0.5f);
		yield return new WaitForSecondsRealtime(0.5f);

		yield return new WaitForSecondsRealtime(1f);

		if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM || GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER || GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY) {
			// Area and rally titles appear only before the first stage of a rally.
			if(GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex == 0) {
				FirstText.text = AreaManager.GetAreaString(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).ToLower();
				FirstTextShadow.text = AreaManager.GetAreaString(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).ToLower();

				// When NumberOfRallies is 0 the total shows as 1. With CurrentRallyIndex 2 and 5
				// rallies the text reads "rally 3 | 5".
				if(GameModeManager.GetSeasonDataCurrentGameMode().NumberOfRallies == 0) {
					SecondText.text = I2.Loc.ScriptLocalization.rally.ToLower() + " " + (GameModeManager.GetSeasonDataCurrentGameMode().CurrentRallyIndex + 1) + " | " + 1;
					SecondTextShadow.text = I2.Loc.ScriptLocalization.rally.ToLower() + " " + (GameModeManager.GetSeasonDataCurrentGameMode().CurrentRallyIndex + 1) + " | " + 1;
				} else {
					SecondText.text = I2.Loc.ScriptLocalization.rally.ToLower() + " " + (GameModeManager.GetSeasonDataCurrentGameMode().CurrentRallyIndex + 1) + " | " + GameModeManager.GetSeasonDataCurrentGameMode().NumberOfRallies;
					SecondTextShadow.text = I2.Loc.ScriptLocalization.rally.ToLower() + " " + (GameModeManager.GetSeasonDataCurrentGameMode().CurrentRallyIndex + 1) + " | " + GameModeManager.GetSeasonDataCurrentGameMode().NumberOfRallies;
				}

				// The card is staggered: first text fades in over 0–0.5 s, the line grows over
				// 0.5–1 s, and the second text fades in over 1–1.5 s, inside the 3 s hold.
				LeanTween.alphaText(FirstText.rectTransform, 1f, 0.5f);
				LeanTween.alphaText(FirstTextShadow.rectTransform, TRANSPARENT_TEXT_OPACITY, 0.5f);

				LeanTween.scaleY(DividingLine.gameObject, 1f, 0.5f).setDelay(0.5f).setEaseInQuad();
				LeanTween.scaleY(DividingLineShadow.gameObject, 1f, 0.5f).setDelay(0.5f).setEaseInQuad();

				LeanTween.alphaText(SecondText.rectTransform, 1f, 0.5f).setDelay(1f);
				LeanTween.alphaText(SecondTextShadow.rectTransform, TRANSPARENT_TEXT_OPACITY, 0.5f).setDelay(1f);
				yield return new WaitForSecondsRealtime(3f);
			}
		} else if(GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM) {
			FirstText.text = AreaManager.GetAreaString(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).ToLower();
			FirstTextShadow.text = AreaManager.GetAreaString(GameModeManager.GetRallyDataCurrentGameMode().CurrentArea).ToLower();

			SecondText.text = I2.Loc.ScriptLocalization.ROAM.ToLower();
			SecondTextShadow.text = I2.Loc.ScriptLocalization.ROAM.ToLower();

			LeanTween.alphaText(FirstText.rectTransform, 1f, 0.5f);
			LeanTween.alphaText(FirstTextShadow.rectTransform, TRANSPARENT_TEXT_OPACITY, 0.5f);

			LeanTween.scaleY(DividingLine.gameObject, 1f, 0.5f).setDelay(0.5f);
			LeanTween.scaleY(DividingLineShadow.gameObject, 1f, 0.5f).setDelay(0.5f);

			LeanTween.alphaText(SecondText.rectTransform, 1f, 0.5f).setDelay(1f);
			LeanTween.alphaText(SecondTextShadow.rectTransform, TRANSPARENT_TEXT_OPACITY, 0.5f).setDelay(1f);
			yield return new WaitForSecondsRealtime(3f);
		}

		// Tilts the rig from the -90° pitch set in SetStartingPositions toward -8° over 3 s.
		LeanTween.rotateX(cameraTransform.gameObject, -8f, 3f).setEaseOutQuart();

		// The fade-out also staggers by 0.15 s per element and runs even when no title card was
		// shown.
		LeanTween.alphaText(FirstText.rectTransform, 0f, 0.15f);
		LeanTween.alphaText(FirstTextShadow.rectTransform, 0f, 0.15f);

		LeanTween.scaleY(DividingLine.gameObject, 0f, 0.15f).setDelay(0.15f);
		LeanTween.scaleY(DividingLineShadow.gameObject, 0f, 0.15f).setDelay(0.15f);

		LeanTween.alphaText(SecondText.rectTransform, 0f, 0.15f).setDelay(0.3f);
		LeanTween.alphaText(SecondTextShadow.rectTransform, 0f, 0.15f).setDelay(0.3f);
		yield return new WaitForSecondsRealtime(1.5f);

		// Free roam skips the stage card and goes straight to the final fade-out.
		if(GameModeManager.GameMode != GameModeManager.GAME_MODES.FREEROAM) {
			FirstText.text = GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Name.ToLower();
			FirstTextShadow.text = GameModeManager.GetRallyDataCurrentGameMode().GetCurrentStage().Name.ToLower();

			// With CurrentStageIndex 1 and StageCount 6 this reads "stage 2 | 6".
			SecondText.text = I2.Loc.ScriptLocalization.STAGE.ToLower() + " " + (GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex + 1) + " | " + GameModeManager.GetRallyDataCurrentGameMode().StageCount;
			SecondTextShadow.text = I2.Loc.ScriptLocalization.STAGE.ToLower() + " " + (GameModeManager.GetRallyDataCurrentGameMode().CurrentStageIndex + 1) + " | " + GameModeManager.GetRallyDataCurrentGameMode().StageCount;

			LeanTween.alphaText(FirstText.rectTransform, 1f, 0.5f);
			LeanTween.alphaText(FirstTextShadow.rectTransform, TRANSPARENT_TEXT_OPACITY, 0.5f);

			LeanTween.scaleY(DividingLine.gameObject, 1f, 0.5f).setDelay(0.5f).setEaseInQuad();
			LeanTween.scaleY(DividingLineShadow.gameObject, 1f, 0.5f).setDelay(0.5f).setEaseInQuad();

			LeanTween.alphaText(SecondText.rectTransform, 1f, 0.5f).setDelay(1f);
			LeanTween.alphaText(SecondTextShadow.rectTransform, TRANSPARENT_TEXT_OPACITY, 0.5f).setDelay(1f);
			yield return new WaitForSecondsRealtime(4.5f);
		}

		print("fade out text!!!!!!!!!!!!!!!!!!!!!!!!");
		LeanTween.alphaText(FirstText.rectTransform, 0f, 0.15f);
		LeanTween.alphaText(FirstTextShadow.rectTransform, 0f, 0.15f);

		LeanTween.scaleY(DividingLine.gameObject, 0f, 0.15f).setDelay(0.15f);
		LeanTween.scaleY(DividingLineShadow.gameObject, 0f, 0.15f).setDelay(0.15f);

		LeanTween.alphaText(SecondText.rectTransform, 0f, 0.15f).setDelay(0.3f);
		LeanTween.alphaText(SecondTextShadow.rectTransform, 0f, 0.15f).setDelay(0.3f);
		yield return new WaitForSecondsRealtime(1.5f);

		// This loop never ends on its own; only the skip in Update stops it.
		while(true) {
			yield return StartCoroutine(DoDollyCamera());
		}
	}

	IEnumerator DoDollyCamera() {
		GameEntryPoint.EventManager.hudManager.FadeScreenInOutEvenLonger();

		// Waits 0.6 s after starting the screen fade before cutting the camera.
		yield return new WaitForSecondsRealtime(0.6f);
		cameraTransform.position = DollyTransforms[DollyIndex].position;
		cameraTransform.rotation = DollyTransforms[DollyIndex].rotation;

		// Drops the tilt or the previous drift tween so it does not keep moving the rig after the
		// cut.
		LeanTween.cancel(cameraTransform.gameObject);

		int totalCases = 3;

		// Random.Range with int arguments excludes the upper bound, so tweenCase is 0, 1 or 2.
		int tweenCase = UnityEngine.Random.Range(0, totalCases);
		if(tweenCase == 0) {
			// The drift runs over 12 s, but the next cut comes after 8 s and cancels it, so only
			// part of the move is shown.
			LeanTween.moveLocalX(cameraTransform.gameObject, cameraTransform.localPosition.x + (10 * MathUtilities.GetRandomSignNumber()), 12);
		} else if(tweenCase == 1) {
			// The vertical drift uses 5 units; the horizontal and depth drifts use 10.
			LeanTween.moveLocalY(cameraTransform.gameObject, cameraTransform.localPosition.y + (5 * MathUtilities.GetRandomSignNumber()), 12);
		} else if(tweenCase == 2) {
			LeanTween.moveLocalZ(cameraTransform.gameObject, cameraTransform.localPosition.z + (10 * MathUtilities.GetRandomSignNumber()), 12);
		}

		Camera.main.fieldOfView = FOV;

		yield return new WaitForSecondsRealtime(8f);

		DollyIndex++;
		// With 5 dolly points, index 4 wraps to 0.
		if(DollyIndex >= DollyTransforms.Count) {
			DollyIndex = 0;
		}
	}

	IEnumerator FinishCinematic() {
		GameEntryPoint.EventManager.hudManager.FadeScreenInOutLonger();

		// Waits 0.3 s after starting the fade before snapping the stage camera.
		yield return new WaitForSecondsRealtime(0.3f);

		GameEntryPoint.EventManager.cameraManager.stageCamera.SetToWantedPositionImmediate();

		Letterbox.alpha = 0f;

		GameEntryPoint.EventManager.EndIntroCinematic();

		// Before the introduction has been played, or when the complete-cutscene flag is set,
		// scene 4 opens the introduction cutscene. Every other case opens the pre-stage screen
		// with its background.
		if(SaveGame.GetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 0) == 0 || SaveGame.GetInt(SaveConstants.PLAY_COMPLETE_CUTSCENE, 0) == 1) {
			if(SceneManager.GetActiveScene().buildIndex == 4) {
				GameEntryPoint.PanelManager.AddPanelClearHistory(GameEntryPoint.PanelManager.transform.Find("IntroductionCutscene").GetComponent<Panel>());
			} else {
				GameEntryPoint.PanelManager.AddPanelClearHistory(GameEntryPoint.EventManager.preStageScreen.GetComponent<Panel>());
				GameEntryPoint.PanelManager.EnableInStageBG();
			}
		} else {
			GameEntryPoint.PanelManager.AddPanelClearHistory(GameEntryPoint.EventManager.preStageScreen.GetComponent<Panel>());
			GameEntryPoint.PanelManager.EnableInStageBG();
		}

		// Disabling stops Update, so later key presses no longer restart the finish.
		enabled = false;
	}

	void SetStartingPositions() {
		FindStartingTransforms();

		// Zero-length tweens set the texts fully transparent at once, ready for the fade-ins.
		LeanTween.alphaText(FirstText.rectTransform, 0f, 0f);
		LeanTween.alphaText(FirstTextShadow.rectTransform, 0f, 0f);

		LeanTween.alphaText(SecondText.rectTransform, 0f, 0f);
		LeanTween.alphaText(SecondTextShadow.rectTransform, 0f, 0f);

		// Line heights start at zero so the scaleY tweens grow them in.
		DividingLine.rectTransform.localScale = new Vector3(DividingLine.rectTransform.localScale.x, 0f, DividingLine.rectTransform.localScale.z);
		DividingLineShadow.rectTransform.localScale = new Vector3(DividingLineShadow.rectTransform.localScale.x, 0f, DividingLineShadow.rectTransform.localScale.z);

		cameraTransform.position = StartingTransform.position;
		cameraTransform.rotation = StartingTransform.rotation;
		// Starts the rig pitched -90°, which DoCinematic later tilts back toward -8°.
		LeanTween.rotateX(cameraTransform.gameObject, -90f, 0f);

	}
}
