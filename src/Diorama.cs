/*
 * Bundles a scene GameObject with its area and a vegetation-package flag; the constructor copies
 * all three arguments into public fields.
 */
using UnityEngine;

public class Diorama
{
    public GameObject theGameObject;
    public AreaManager.Areas Area;
    public bool showVegetationPackage;

    public Diorama(GameObject theGameObject, AreaManager.Areas Area, bool showVegetationPackage)
    {
        this.theGameObject = theGameObject;
        this.Area = Area;
        this.showVegetationPackage = showVegetationPackage;
    }
}
