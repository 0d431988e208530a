/*
 * The base of every fire effect. It lasts Duration seconds and then stops itself; once stopped,
 * its object is destroyed StopTime seconds later, so the effect can die down first.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireBaseScript : MonoBehaviour
    {
        public AudioSource AudioSource;
        public float StartTime = 1.0f;
        public float StopTime = 3.0f;
        public float Duration = 2.0f;

        private float elapsed;
        private bool stopping;

        protected virtual void Awake()
        {
            if (AudioSource == null)
            {
                AudioSource = GetComponent<AudioSource>();
            }
        }

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
            elapsed += Time.deltaTime;
            if (elapsed >= Duration)
            {
                Stop();
            }
        }

        public virtual void Stop()
        {
            if (stopping)
            {
                return;
            }
            stopping = true;
            Destroy(gameObject, StopTime);
        }
    }
}
