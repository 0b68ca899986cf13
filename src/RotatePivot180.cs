/*
 * Once at Awake, turns this object's mesh vertices half a turn around the local up axis and
 * recalculates the normals, so the geometry is flipped while the transform is left unchanged.
 */
using UnityEngine;

public class RotatePivot180 : MonoBehaviour {
    private Quaternion Rotation;

    void Awake() {
        Rotation = Quaternion.AngleAxis(180f, Vector3.up);
        Mesh origMesh = this.GetComponent<MeshFilter>().mesh;
        Vector3[] arrVertices = origMesh.vertices;

        for(int i = 0; i < arrVertices.Length; i ++) {
            arrVertices[i] = Rotation * arrVertices[i];

            origMesh.vertices = arrVertices;
            origMesh.RecalculateNormals();
        }
    }
}
