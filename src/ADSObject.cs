/*
 * Writes every vertex position of this object's shared mesh into UV channel 3. Awake only does
 * this when the scene has an ADSGlobals and the mesh is not yet in that object's list, so objects
 * sharing one mesh write it once while it stays listed. It also runs in edit mode.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
[HelpURL ("https://docs.google.com/document/d/13vul0zDF478he8hhteKjnxoLYgfW47G0Z9TSox21_J0/edit#heading=h.rp8ji698m9wz")]
[DisallowMultipleComponent]
public class ADSObject : MonoBehaviour
{
    Mesh sharedMesh;
    private void Awake()
    {
        if (gameObject.GetComponent<MeshFilter> ()!=null && gameObject.GetComponent<MeshFilter> ().sharedMesh!=null)
        {
            if (FindObjectOfType <ADSGlobals> ()!=null)
            {
                ADSGlobals G = FindObjectOfType <ADSGlobals> ().GetComponent <ADSGlobals> ();
                sharedMesh = gameObject.GetComponent<MeshFilter> ().sharedMesh;

                // The mesh is added before its UVs are written, so later objects using it skip the
                // write; without a MeshFilter mesh or an ADSGlobals, nothing happens.
                if (!G.ADSObjects.Contains (sharedMesh))
                {
                    G.ADSObjects.Add(sharedMesh);
                    UpdateUV3 ();
                }
            }
        }
    }

    void UpdateUV3()
    {
        List <Vector3> normals = new List<Vector3> ();
        for (int i = 0; i < sharedMesh.vertices.Length; i++)
        {
            normals.Add (new Vector4 
                    (
                        sharedMesh.vertices [i].x,
                        sharedMesh.vertices [i].y,
                        sharedMesh.vertices [i].z
                    )
            );
        }
        sharedMesh.SetUVs (3, normals);
        normals = new List<Vector3> ();
    }
}
