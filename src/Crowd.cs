/*
 * Gives one crowd group a looping 3D cheering sound on a new child object and lowers its volume
 * each time the crowd is hit. The transform's position is copied at construction and acts as the
 * crowd's identity for lookups.
 */
using UnityEngine;
using UnityEngine.Audio;

public class Crowd
{
    private AudioSource audioSource;
    public Vector3 Position;

    public Crowd(Transform transform, AudioClip clip)
    {
        CreateAudioSource(clip, true, true, transform);
        Position = transform.position;
    }


    public void OnHit()
    {
        ReduceCheeringVolume();
    }

    public void SetVolumeLevel(float volume)
    {
        this.audioSource.volume = volume;
    }

    public void ReduceCheeringVolume()
    {
        // Each hit lowers volume by 0.1, clamped to 0..1, so from 0.05 the result is 0 and
        // repeated hits end in silence.
        float a = Mathf.Clamp01(this.audioSource.volume - 0.1f);
        SetVolumeLevel(a);
    }

    private AudioSource CreateAudioSource(AudioClip clip, bool loop, bool playImmediately, Transform parent)
    {

        GameObject gameObject = new GameObject("CheeringAudioSource");
        gameObject.transform.parent = parent;
        gameObject.transform.position = parent.position;
        gameObject.transform.localRotation = Quaternion.identity;
        this.audioSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        this.audioSource.clip = clip;
        this.audioSource.playOnAwake = false;
        this.audioSource.minDistance = 60f;
        // Volume is full within 60 units and falls linearly to nothing at 100 units.
        this.audioSource.maxDistance = 100f;
        this.audioSource.spatialBlend = 1f;
        this.audioSource.rolloffMode = AudioRolloffMode.Linear;
        this.audioSource.loop = loop;

        audioSource.outputAudioMixerGroup = SettingsManager.GetMasterAudioMixer().FindMatchingGroups(AudioMixerParameters.EffectsGroup)[0];

        if (playImmediately)
        {
            this.audioSource.Play();
        }

        return this.audioSource;

    }
}
