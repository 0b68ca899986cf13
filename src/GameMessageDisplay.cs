/*
 * Shows queued text messages one at a time on a UI panel that slides in from the right, waits, and
 * slides back out. Any caller can use AddMessage, which pushes the text onto a static queue with a
 * fixed four-second duration. Update pulls one message whenever none is showing and starts the
 * Animation coroutine, which runs Move to slide the panel in and out. Awake records the panel's
 * resting position as its on-screen spot and parks the panel off screen.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GameMessageDisplay : MonoBehaviour
{
	public GameObject Panel;
	public Text messageLabel;

    private bool isShowingMessage;

    private Vector2 InPosition;
    private Vector2 OutPosition;

    public struct PendingMessage {
    	public string msg;
    	public float displayDuration;
    }

    /// <summary>
    /// Static, so messages added before any instance exists stay queued until some component's
    /// Update dequeues them.
    /// </summary>
    private static Queue<PendingMessage> pendingMessages = new Queue<PendingMessage>();

	private static GameMessageDisplay _instance;

    void Awake()
    {
        Init();
        isShowingMessage = false;
    }

    private static GameMessageDisplay Instance() {
        if (!_instance)
        {
            _instance = FindObjectOfType<GameMessageDisplay>();
		}
        return _instance;
    }

    private void Init(){
        var rc = Panel.GetComponent<RectTransform>();
        InPosition = rc.anchoredPosition;
        // The off-screen spot is the resting position shifted right by the panel width plus 150;
        // for example, a 400-wide panel parks 550 units to the right.
        OutPosition = InPosition + Vector2.right * (rc.rect.width + 150);
        rc.anchoredPosition = OutPosition;
		_instance = this;
    }

    private void ActivateWithMessage(string message, float duration){
        StopAllCoroutines();
        ResetPositions();
        messageLabel.text = message;
        messageLabel.text = message;
        StartCoroutine(Animation(duration));
    }

    IEnumerator Animation(float messageDuration){
        isShowingMessage = true;

		Panel.SetActive(true);

		yield return StartCoroutine(Move(OutPosition, InPosition));
		yield return new WaitForSeconds(messageDuration);

		yield return StartCoroutine(Move(InPosition, OutPosition));

        ResetPositions();

        isShowingMessage = false;
		Panel.SetActive(false);
    }

    IEnumerator Move(Vector3 StartPosition, Vector3 EndPositon) {
        float time = 1.0f;
        float t = 0;

        while (t <= 1) {
            // Each slide takes one second of unscaled time, so it still moves while Time.timeScale
            // is zero. The nested SmoothStep eases the start and end more sharply than a single
            // SmoothStep would.
            t += Time.unscaledDeltaTime / time;
            Panel.transform.GetComponent<RectTransform>().anchoredPosition =
                Vector3.Lerp(StartPosition, EndPositon, Mathf.SmoothStep(0, 1, Mathf.SmoothStep(0, 1, t)));
            yield return 0;
        }
    }

    void ResetPositions(){
        Panel.transform.GetComponent<RectTransform>().anchoredPosition = OutPosition;
    }

    private void Update() {
    	if (pendingMessages.Count > 0 && !isShowingMessage) {
    		PendingMessage msg = pendingMessages.Dequeue();
	    	ActivateWithMessage(msg.msg, msg.displayDuration);
    	}
    }

    public static void AddMessage(string message) {
		float showDuration = 4f;
    	pendingMessages.Enqueue(new PendingMessage{msg = message, displayDuration = showDuration});
    }
}
