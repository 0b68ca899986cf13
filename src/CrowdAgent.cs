/*
 * Slides a crowd member 3 to 5 units along world x (negative when movePosX is false) once the
 * player comes within 35 units. When the player is farther away, it slides back taking twice as
 * long.
 */
using UnityEngine;

public class CrowdAgent : MonoBehaviour
{
    Transform target;
    float range;
    public bool movePosX = true;
    Vector3 StartPosition, EndPosition;
    float time;
    float minDistance = 35;

    void Init()
    {
        StartPosition = transform.position;

        float moveDis = Random.Range(3.0f, 5.0f);
        time = Random.Range(2.0f, 2.5f);
        if (movePosX == false)
        { moveDis *= -1; }

        EndPosition = new Vector3(transform.position.x + moveDis, transform.position.y, transform.position.z);
    }

    void Update()
    {
        // A zero start position marks the agent as not yet set up, so Init runs on the first
        // Update.
        if (StartPosition == Vector3.zero)
        { Init(); }

        range = (StartPosition - GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position).sqrMagnitude;

        // Squared distances avoid a square root. A move starts only from rest at an exact end
        // point with no tween running, so tweens never stack.
        if (range < minDistance * minDistance && transform.position == StartPosition && !LeanTween.isTweening(this.gameObject))
        {
            LeanTween.move(this.gameObject, EndPosition, time).setEaseInOutQuint();
        }
        else if (range > minDistance * minDistance && transform.position == EndPosition && !LeanTween.isTweening(this.gameObject))
        {
            LeanTween.move(this.gameObject, StartPosition, time * 2.0f).setEaseInOutQuint();
        }
    }
}
