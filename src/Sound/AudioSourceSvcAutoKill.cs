/*
 * An AudioSourceSvc that destroys its own GameObject once its clip has had time to finish. SetClip
 * records the start time and clip length, and Update compares elapsed time against them on each
 * frame.
 */
using UnityEngine;


namespace Sound
{
    public class AudioSourceSvcAutoKill : AudioSourceSvc
    {
        private void Update()
        {
            // Before any clip is set, audioClip is null from Awake and the timer is not checked.
            if (!ReferenceEquals(audioClip, null))
            {
                var elapsed = Time.time - startTime;
                if (TotalTimeBeforeDestroy <= elapsed)
                {
                    Destroy(gameObject);
                }
            }

        }

        private float TotalTimeBeforeDestroy = 0f;

        private float startTime = 0f;

        public override void SetClip(AudioClip clip)
        {
            base.SetClip(clip);
            startTime = Time.time;
            // Example: a 1.5 second clip set at time 10 destroys the object on the first frame at
            // or after 11.5.
            TotalTimeBeforeDestroy = audioClip.length;
        }
    
        /// <summary>
        /// Does nothing while the channel is inactive, so the timer never starts and the object is
        /// not destroyed here.
        /// </summary>
        public override void Play(AudioClip clip)
        {
            if (this.isound.IsActive)
            {
                this.SetClip(clip);
                this.Play();
            }
        }
    }
}
