/*
 * Spins a turbine at speed degrees per second about its local forward axis, or about its local
 * right axis when rotateAroundY is false. It starts from a random angle so that turbines turn out
 * of step. It turns only while some camera renders its MeshRenderer, which must be on this object.
 */
using System;
using UnityEngine;

public class RotateWindTurbine : MonoBehaviour
{
    public float speed = 10f;

    public bool rotateAroundY = true;

    private MeshRenderer meshrenderer;

    private void Start()
    {
        if (this.rotateAroundY)
        {
            base.transform.Rotate(Vector3.forward, UnityEngine.Random.Range(0f, 360f));
        }
        else
        {
            base.transform.Rotate(Vector3.right, UnityEngine.Random.Range(0f, 360f));
        }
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
            base.transform.Rotate(Vector3.right, this.speed * Time.deltaTime);
        }
    }
}
