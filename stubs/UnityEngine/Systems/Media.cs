// Stand-in for UnityEngine.Video (VideoPlayer, VideoClip) and UnityEngine.Playables (PlayableDirector): nothing decoded.
using System.Collections.Generic;

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length;
    }

    // A played clip that does not loop ends once its length has passed in game time (Time.time),
    // so the host or a test drives it by running frames.
    public class VideoPlayer : Behaviour
    {
        private bool playing;
        private float startTime;
        private Dictionary<ushort, float> audioVolumes = new Dictionary<ushort, float>();
        public VideoClip clip;
        public bool isLooping;

        public bool isPlaying
        {
            get { return playing && clip != null && (isLooping || Time.time - startTime < clip.length); }
        }

        public void Play()
        {
            playing = true;
            startTime = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }

        public void SetDirectAudioVolume(ushort trackIndex, float volume)
        {
            audioVolumes = new Dictionary<ushort, float>(audioVolumes) { [trackIndex] = Mathf.Clamp01(volume) };
        }

        public float GetDirectAudioVolume(ushort trackIndex)
        {
            float v;
            return audioVolumes.TryGetValue(trackIndex, out v) ? v : 1f;
        }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }

    public class PlayableDirector : Behaviour
    {
        public PlayState state { get; private set; }

        public void Play()
        {
            state = PlayState.Playing;
        }

        public void Stop()
        {
            state = PlayState.Paused;
        }
    }
}
