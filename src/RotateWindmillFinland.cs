/*
 * Spins a windmill at speed degrees per second about its local forward axis, or local up when
 * rotateAroundY is false, only while its MeshRenderer is visible. It has no random start angle.
 */
using UnityEngine;

public class RotateWindmillFinland : MonoBehaviour
{
    public float speed = 10f;

    public bool rotateAroundY = true;

    private MeshRenderer meshrenderer;

    private void Start()
    {
        this.meshrenderer = base.GetComponent<MeshRenderer>();
    }

    private void Update()
    {
        if (this.meshrenderer.isVisible)
        {
            if (this.rotateAroundY)
            {
                base.transform.Rotate(Vector3.forward, this.speed * Time.deltaTime);
                return;
            }
            base.transform.Rotate(Vector3.up, this.speed * Time.deltaTime);
        }
    }
}
