/*
 * Creates the shared platform when the scene starts, then waits frame by frame until the platform
 * reports its save game loaded.
 */
using UnityEngine;
using System.Collections;

public class InitializePlatform : MonoBehaviour
{
    void Start()
    {
        Platform.Create();
        print("---------------------Entry Point---------------------");
        StartCoroutine(WaitForSaveLoad());
    }
    
    IEnumerator WaitForSaveLoad()
    {
        while (!Platform.Get().IsSaveGameLoaded())
        {
            yield return null;
        }
    }
}
