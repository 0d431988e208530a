/*
 * Plays an audio source in a loop, fading its volume in over the start time when played and out
 * over the stop time when stopped; the source itself is stopped once it is silent.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class LoopingAudioSource
    {
        private readonly AudioSource AudioSource;
        private readonly float startTime;
        private readonly float stopTime;
        private readonly float fullVolume;
        private float targetVolume;
        private float fadeTime;

        public LoopingAudioSource(MonoBehaviour script, AudioSource audioSource, float startTime, float stopTime)
        {
            AudioSource = audioSource;
            this.startTime = startTime;
            this.stopTime = stopTime;
            if (audioSource != null)
            {
                fullVolume = audioSource.volume;
                audioSource.volume = 0.0f;
            }
        }

        public void Play()
        {
            if (AudioSource == null)
            {
                return;
            }
            AudioSource.loop = true;
            AudioSource.Play();
            targetVolume = fullVolume;
            fadeTime = startTime;
        }

        public void Stop()
        {
            targetVolume = 0.0f;
            fadeTime = stopTime;
        }

        public void Update()
        {
            if (AudioSource == null || !AudioSource.isPlaying)
            {
                return;
            }
            float step = fadeTime <= 0.0f ? fullVolume : fullVolume * Time.deltaTime / fadeTime;
            AudioSource.volume = Mathf.MoveTowards(AudioSource.volume, targetVolume, step);
            if (targetVolume == 0.0f && AudioSource.volume == 0.0f)
            {
                AudioSource.Stop();
            }
        }
    }
}
