/*
 * Turns the fire effect into a continuous one. Its looping sound is built on wake, started with
 * the effect, updated each frame, and stopped before the base effect stops.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireConstantBaseScript : FireBaseScript
    {
        [HideInInspector]
        public LoopingAudioSource LoopingAudioSource;

        protected override void Awake()
        {
            base.Awake();
            LoopingAudioSource = new LoopingAudioSource(this, AudioSource, StartTime, StopTime);
            Duration = 1000000000.0f; // this is a constant effect, it never goes away unless explicitly stopped
        }

        protected override void Update()
        {
            base.Update();
            LoopingAudioSource.Update();
        }

        protected override void Start()
        {
            base.Start();
            LoopingAudioSource.Play();
        }

        public override void Stop()
        {
            LoopingAudioSource.Stop();
            // Audio is stopped before the base stop, so the loop does not keep playing past the
            // effect.
            base.Stop();
        }
    }
}
