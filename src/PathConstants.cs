/*
 * Holds the string pieces used to build car prefab resource paths.
 */
using UnityEngine;

public class PathConstants
{
    //Car prefab constants:
    public const string CAR_PREFAB_PATH_START = "Prefabs/Cars/";
    public const string CAR_PREFAB_PATH_LIVERIES = "/Liveries/";
}
