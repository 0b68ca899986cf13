/*
 * On F1, pushes the Sphere rigidbody with an impulse aimed from the sphere toward this object,
 * tilted about world x.
 */
using UnityEngine;

public class ClickToShoot : MonoBehaviour
{
    public Transform Sphere;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F1))
        {
            Vector3 dir = transform.position - Sphere.position;
            dir = Vector3.Normalize(dir);
            // y is dropped without renormalizing, so a height difference shortens the impulse
            // below 50.
            Vector3 shootDir = new Vector3(dir.x, 0, dir.z);
            shootDir = Quaternion.AngleAxis(-45, Vector3.right) * shootDir;
            shootDir *= 50;
            Sphere.GetComponent<Rigidbody>().AddForce(shootDir, ForceMode.Impulse);

        }
    }
}
