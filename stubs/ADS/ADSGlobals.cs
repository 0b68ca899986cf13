// Stand-in for the Advanced Dynamic Shaders asset's scene-wide component: the meshes whose UV3 is already set.
using System.Collections.Generic;
using UnityEngine;

public class ADSGlobals : MonoBehaviour
{
    public List<Mesh> ADSObjects = new List<Mesh>();
}
