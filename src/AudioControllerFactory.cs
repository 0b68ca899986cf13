/*
 * Makes sure one audio controller exists: on Awake, if none does, it instantiates the Resources
 * prefab and starts the racing playlist.
 */
using System;
using UnityEngine;

public class AudioControllerFactory : MonoBehaviour
{
    private void Awake()
    {
        if (!ClockStone.SingletonMonoBehaviour<AudioController>.DoesInstanceExist())
        {
            UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Audio/AudioController"));
            AudioController.PlayMusicPlaylist("Racing");
        }
    }
}
