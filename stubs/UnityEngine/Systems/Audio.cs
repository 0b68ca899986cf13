// Stand-in for Unity audio (AudioSource, AudioClip, filters, AudioMixer): keeps state, makes no sound.
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public class AudioClip : Object
    {
        public float length;
    }

    // A clip that does not loop ends once its length has passed in game time (Time.time) since Play.
    public class AudioSource : Behaviour
    {
        private bool playing;
        private bool paused;
        private float startTime;
        private float pausedAt;
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        /// <summary>
        /// Nothing here acts on this flag, so a source starts only when Play is called; Unity plays
        /// the clip when the component wakes.
        /// </summary>
        public bool playOnAwake = true;
        public float minDistance = 1f;
        public float maxDistance = 500f;
        public float spatialBlend;
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
        public AudioMixerGroup outputAudioMixerGroup;

        public bool isPlaying
        {
            get
            {
                if (!playing || paused || clip == null)
                {
                    return false;
                }
                // Time.time follows Time.timeScale, so scaling game time stretches or shortens a
                // clip here, while Unity's audio keeps its own clock.
                return loop || pitch == 0f || (Time.time - startTime) * Mathf.Abs(pitch) < clip.length;
            }
        }

        public void Play()
        {
            playing = true;
            paused = false;
            startTime = Time.time;
        }

        public void Stop()
        {
            playing = false;
            paused = false;
        }

        public void Pause()
        {
            if (playing && !paused)
            {
                paused = true;
                pausedAt = Time.time;
            }
        }

        public void UnPause()
        {
            if (paused)
            {
                paused = false;
                startTime += Time.time - pausedAt;
            }
        }
    }

    public class AudioHighPassFilter : Behaviour
    {
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; internal set; }
    }

    // Made with its groups' names ("Master" is always the first). Exposed parameters keep what is set.
    public class AudioMixer : Object
    {
        private readonly List<AudioMixerGroup> groups = new List<AudioMixerGroup>();
        private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public AudioMixer(string name, params string[] groupNames)
        {
            this.name = name;
            AddGroup("Master");
            foreach (string g in groupNames)
            {
                if (g != "Master")
                {
                    AddGroup(g);
                }
            }
        }

        private void AddGroup(string groupName)
        {
            AudioMixerGroup group = new AudioMixerGroup();
            group.name = groupName;
            group.audioMixer = this;
            groups.Add(group);
        }

        public AudioMixerGroup[] FindMatchingGroups(string subPath)
        {
            return groups.FindAll(g => g.name.Contains(subPath)).ToArray();
        }

        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            // Any name is stored and accepted here; Unity returns false for a parameter that the
            // mixer does not expose.
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return parameters.TryGetValue(name, out value);
        }
    }
}
