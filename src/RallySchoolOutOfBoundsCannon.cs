/*
 * Pushes the car back toward this object when it leaves a square reaching 800 units from the world
 * origin on x and z. It lifts the car 40 units, gives it a velocity angled toward this object, and
 * turns off its collisions for two seconds; a 10-second countdown stops it firing again at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RallySchoolOutOfBoundsCannon : MonoBehaviour
{
    const float BOX_WIDTH = 800;

    float ResetTimeout = 10;
    /// <summary>
    /// Counts down from ResetTimeout; it starts at 0, so the first exit from the square fires
    /// straight away.
    /// </summary>
    float TimeSinceLastReset;
    /// <summary>
    /// Unity also calls Reset in the editor; here it only restarts the countdown.
    /// </summary>
    private void Reset()
    {
        TimeSinceLastReset = ResetTimeout;
    }

    private Vector3 CarWorldPosition;
    private Vector3 ShootVector;
    private Vector3 directionToCentre;
    void Update()
    {
        TimeSinceLastReset -= Time.deltaTime;
        CarWorldPosition = GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position;
        if (CarWorldPosition.x < -BOX_WIDTH || CarWorldPosition.x > BOX_WIDTH ||
            CarWorldPosition.z < -BOX_WIDTH || CarWorldPosition.z > BOX_WIDTH)
        {
            if (TimeSinceLastReset < 0)
            {
                MonoBehaviour.print("shooting car back to centre");
                Reset();
                GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position = new Vector3(CarWorldPosition.x, CarWorldPosition.y + 40, CarWorldPosition.z);


                directionToCentre = transform.position - GameEntryPoint.EventManager.playerManager.PlayerObject.transform.position;
                directionToCentre = Vector3.Normalize(directionToCentre);
                ShootVector = new Vector3(directionToCentre.x, 0, directionToCentre.z);
                // Rotating about the world x axis turns the z part into 0.707·z with a y part of
                // −0.707·z, and the sign flip below keeps y upward. Example: a flattened direction
                // of about (0, 0, 1) becomes (0, 0.707, 0.707), 45° up; (−1, 0, 0) stays flat.
                ShootVector = Quaternion.AngleAxis(45, Vector3.right) * ShootVector;

                if (ShootVector.y < 0)
                {
                    ShootVector = new Vector3(ShootVector.x, ShootVector.y * -1, ShootVector.z);
                }
                MonoBehaviour.print("ShootVector: " + ShootVector);
                // Scaled to at most 150; the same vector is also applied as angular velocity.
                ShootVector *= 150;
                GameEntryPoint.EventManager.playerManager.playerRigidBody.velocity = ShootVector;
                GameEntryPoint.EventManager.playerManager.playerRigidBody.angularVelocity = ShootVector;

                StartCoroutine(EnableRigidbodyCollisionsAfterTime());
            }
        }
    }

    IEnumerator EnableRigidbodyCollisionsAfterTime()
    {
        MonoBehaviour.print("playerRigidBody.detectCollisions = false");
        GameEntryPoint.EventManager.playerManager.playerRigidBody.detectCollisions = false;
        yield return new WaitForSeconds(2);
        MonoBehaviour.print("playerRigidBody.detectCollisions = true");
        GameEntryPoint.EventManager.playerManager.playerRigidBody.detectCollisions = true;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.blue;
        // Draws between the last shoot and direction vectors as though they were world points.
        Gizmos.DrawLine(ShootVector, directionToCentre);
    }
}
