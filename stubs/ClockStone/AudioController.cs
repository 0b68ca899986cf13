// Stand-in for the ClockStone audio toolkit: AudioController keeps what is playing, per item and category; no sound.
using System.Collections.Generic;
using ClockStone;
using UnityEngine;
using UnityEngine.Audio;

public class AudioController : SingletonMonoBehaviour<AudioController>
{
    // The configuration that the AudioController prefab would carry: categories and their items.
    public AudioCategory[] AudioCategories = new AudioCategory[0];

    private readonly List<AudioItem> uncategorized = new List<AudioItem>();
    private readonly List<AudioObject> playing = new List<AudioObject>();
    private AudioObject ambience;
    private AudioMixer mixer;
    private string playlist;

    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
    }

    private void Update()
    {
        // Clips are not loaded, so a sound that does not loop is over after the frame it started in.
        playing.RemoveAll(o => o.startFrame < Time.frameCount && o.item.Loop == AudioItem.LoopMode.DoNotLoop && o != ambience);
    }

    public static AudioObject Play(string audioID)
    {
        return Instance.PlayItem(audioID, 1f);
    }

    /// <summary>
    /// The position is ignored in this stub, unlike the ClockStone toolkit, which plays the sound
    /// at worldPosition.
    /// </summary>
    public static AudioObject Play(string audioID, Vector3 worldPosition)
    {
        return Instance.PlayItem(audioID, 1f);
    }

    /// <summary>
    /// Only volume is used here; the toolkit also parents the sound to parentObj and honours
    /// worldPosition, delay and startTime.
    /// </summary>
    public static AudioObject Play(string audioID, Vector3 worldPosition, Transform parentObj, float volume, float delay, float startTime)
    {
        return Instance.PlayItem(audioID, volume);
    }

    public static AudioObject PlayAmbienceSound(string audioID)
    {
        AudioController controller = Instance;
        if (controller.ambience != null)
        {
            controller.playing.Remove(controller.ambience);
        }
        controller.ambience = controller.PlayItem(audioID, 1f);
        return controller.ambience;
    }

    public static void PlayMusicPlaylist(string playlistName)
    {
        Instance.playlist = playlistName;
    }

    /// <summary>
    /// Stays true after any PlayMusicPlaylist call here; the toolkit reports whether playlist music
    /// is actually playing.
    /// </summary>
    public static bool IsPlaylistPlaying()
    {
        return Instance.playlist != null;
    }

    public static bool IsPlaying(string audioID)
    {
        return Instance.playing.Exists(o => o.item.Name == audioID);
    }

    public static void Stop(string audioID)
    {
        Instance.playing.RemoveAll(o => o.item.Name == audioID);
    }

    /// <summary>
    /// fadeOut is ignored: matching sounds stop at once here, where the toolkit fades them out over
    /// that time.
    /// </summary>
    public static void StopCategory(string categoryName, float fadeOut)
    {
        AudioController controller = Instance;
        controller.playing.RemoveAll(o => o.item.category != null && o.item.category.Name == categoryName);
        if (controller.ambience != null && !controller.playing.Contains(controller.ambience))
        {
            controller.ambience = null;
        }
    }

    public static AudioCategory GetCategory(string name)
    {
        AudioController controller = Instance;
        foreach (AudioCategory category in controller.AudioCategories)
        {
            if (category.Name == name)
            {
                return category;
            }
        }
        // Without a configuration the category is made on first use, routed to the master group of one mixer.
        if (controller.mixer == null)
        {
            controller.mixer = new AudioMixer("AudioMixer");
        }
        AudioCategory made = new AudioCategory { Name = name, audioMixerGroup = controller.mixer.FindMatchingGroups("Master")[0] };
        controller.AudioCategories = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(controller.AudioCategories, made));
        return made;
    }

    public static AudioItem GetAudioItem(string audioID)
    {
        AudioController controller = Instance;
        foreach (AudioCategory category in controller.AudioCategories)
        {
            foreach (AudioItem item in category.AudioItems)
            {
                item.category = category;
                if (item.Name == audioID)
                {
                    return item;
                }
            }
        }
        // Without a configuration the item is made on first use, in no category.
        AudioItem made = controller.uncategorized.Find(i => i.Name == audioID);
        if (made == null)
        {
            made = new AudioItem { Name = audioID };
            controller.uncategorized.Add(made);
        }
        return made;
    }

    private AudioObject PlayItem(string audioID, float volume)
    {
        AudioItem item = GetAudioItem(audioID);
        AudioObject audioObject = new AudioObject(item, volume * item.Volume, Time.frameCount);
        playing.Add(audioObject);
        return audioObject;
    }
}
