/*
 * Fades a replay controls CanvasGroup in and out during replays. UpdateOverlay is expected to be
 * called each frame; in REPLAY status it advances the progress bar and runs the auto-hide logic.
 * That logic shows the overlay on any key or button except slow motion and select, and fades it
 * out after 5 unscaled seconds without such input. Toggle and Hide set isHidden, which pauses the
 * automatic showing and hiding until UnHide clears it. Setup is lazy, so Enable and Disable work
 * even if Start has not run yet.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using GameplayEntities;

public class ReplayControlsOverlay : MonoBehaviour
{
	//For Easier Access
	private CanvasGroup ReplayScreen;

	private bool isActive;
	private bool isHidden;

	private ReplayProgressBar replayProgressBar;

	private const float AUTOHIDE_TIME = 5f;
	private float timeUntilAutohiding;



	void Start()
	{
		Scene scene = SceneManager.GetActiveScene();
		int sceneIndex = scene.buildIndex;
		switch (sceneIndex)
		{
			case 1: //Main Menu
				break;
			case 3: //Rallye
				// Removes only this component in scene 3. Destroy takes effect at the end of the
				// frame, so CheckInitialized below still runs.
				Destroy(this);
				break;
			default:
				break;
		}

		CheckInitialized();
	}

	void CheckInitialized()
	{
		if (ReplayScreen == null) Init();
	}

	void Init()
	{
		ReplayScreen = transform.GetComponent<CanvasGroup>();
		replayProgressBar = new ReplayProgressBar(GetComponentInChildren<Slider>());

		// Starts hidden at alpha 0, with isActive false so the first Enable will fade it in.
		isActive = isHidden = false;
		ReplayScreen.alpha = 0;

		timeUntilAutohiding = 0;
	}

	public void UpdateOverlay()
	{
		if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.REPLAY)
		{
			replayProgressBar.Update();

			//Auto Hiding
			CheckForInput();
		}
	}


	//Auto Hiding-------------------------------
	void CheckForInput()
	{
		if (!isHidden)
		{
			// Unscaled time keeps the 5-second auto-hide unchanged while slow motion alters the
			// time scale.
			timeUntilAutohiding += Time.unscaledDeltaTime;
			if ((Input.anyKeyDown || Rewired.ReInput.players.GetPlayer(0).GetAnyButtonDown())
				&& !Rewired.ReInput.players.GetPlayer(0).GetButtonDown((int) EventActionsManager.PlayerActions.SlowMotionKey) && !Rewired.ReInput.players.GetPlayer(0).GetButtonDown((int) EventActionsManager.PlayerActions.Select)) //Don't show if slow motion or select was pressed.
			{
				timeUntilAutohiding = 0;
				Enable();
			}
			else if (isActive && timeUntilAutohiding > AUTOHIDE_TIME)
			{
				timeUntilAutohiding = 0;
				Disable();
			}
		}
	}
	//-----------------------------------------
	public void Toggle()
	{
		if (isActive)
		{
			isHidden = true;
			Disable();
		}
		else
		{
			isHidden = false;
			Enable();
		}

	}
	public void Disable()
	{
		if (isActive)
		{
			CheckInitialized();
			// Stops a running fade first so a fade-in and a fade-out never compete over the alpha.
			if (LeanTween.isTweening(ReplayScreen.gameObject))
			{
				LeanTween.cancel(ReplayScreen.gameObject);
			}
			LeanTween.alphaCanvas(ReplayScreen, 0, 0.7f).setEaseOutSine().setIgnoreTimeScale(true);
			// isActive flips as soon as the fade starts, not when it finishes, so a quick second
			// call reverses the fade midway.
			isActive = !isActive;
		}
	}

	public void Enable()
	{
		if (!isActive)
		{
			CheckInitialized();
			if (LeanTween.isTweening(ReplayScreen.gameObject))
			{
				LeanTween.cancel(ReplayScreen.gameObject);
			}

			LeanTween.alphaCanvas(ReplayScreen, 1, 0.7f).setEaseInSine().setIgnoreTimeScale(true);
			isActive = !isActive;
		}
	}

	public void Hide()
	{
		isHidden = true;
	}

	public void UnHide()
	{
		isHidden = false;
	}

	public void ResolveOnPanelPopped()
	{
		GameEntryPoint.PanelManager.EnableInStageBG();
	}
}
