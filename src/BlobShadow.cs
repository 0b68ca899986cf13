/*
 * Keeps a projector shadow pointing straight down and halves its projection size while the player
 * object is tilted past 60 degrees on x or z. Start caches the projector and its starting size,
 * and UpdateShadow does nothing until Start has found a projector.
 */
using UnityEngine;

public class BlobShadow : MonoBehaviour
{
    Projector projector;
    float originalOrthoSize;

    void Start()
    {
        projector = GetComponent<Projector>();
        originalOrthoSize = projector.orthographicSize;
    }

    public void UpdateShadow()
    {
        if (projector != null)
        {
            transform.rotation = Quaternion.LookRotation(-Vector3.up, transform.parent.forward);

            float x = GameEntryPoint.EventManager.playerManager.PlayerObject.transform.rotation.eulerAngles.x;
            float z = GameEntryPoint.EventManager.playerManager.PlayerObject.transform.rotation.eulerAngles.z;
            // Euler angles come back in the range 0 to 360, so 350 becomes -10 here and the
            // plus-or-minus 60 test catches tilt in either direction.
            if (x > 180)
                x -= 360;
            if (z > 180)
                z -= 360;
            float flipMargin = 60;
            if (z < -flipMargin || z > flipMargin || x < -flipMargin || x > flipMargin)
            {
                projector.orthographicSize = originalOrthoSize * 0.5f;
            }
            else
            {
                projector.orthographicSize = originalOrthoSize;
            }
        }
    }
}
