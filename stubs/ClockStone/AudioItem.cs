// Stand-in for the ClockStone audio toolkit: audio categories, items and playing audio objects.
using System;
using UnityEngine.Audio;

[Serializable]
public class AudioCategory
{
    public string Name;
    public float Volume = 1f;
    public AudioMixerGroup audioMixerGroup;
    public AudioItem[] AudioItems = new AudioItem[0];

    public AudioMixerGroup GetAudioMixerGroup()
    {
        return audioMixerGroup;
    }
}

[Serializable]
public class AudioItem
{
    public enum LoopMode
    {
        DoNotLoop = 0,
        LoopSubitem = 1
    }

    public string Name;
    public LoopMode Loop = LoopMode.DoNotLoop;
    public float Volume = 1f;

    [NonSerialized]
    internal AudioCategory category;
}

/// <summary>
/// Plain object here; the toolkit's AudioObject is a component that plays the clip through an
/// AudioSource.
/// </summary>
public class AudioObject
{
    internal readonly AudioItem item;
    internal readonly int startFrame;

    public float volume { get; set; }

    internal AudioObject(AudioItem item, float volume, int startFrame)
    {
        this.item = item;
        this.volume = volume;
        this.startFrame = startFrame;
    }
}
