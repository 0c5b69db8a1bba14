/*
 * Wraps this object's AudioSource as an observer of one ISound channel. SetISound binds the
 * channel, copies its volume and registers for volume and mode changes; OnDisable unregisters.
 * Play and OnDisable dereference isound, so SetISound must come before either.
 */
using Sound.Observable;
using Sound.SoundServerNS;
using UnityEngine;

namespace Sound
{
    public class AudioSourceSvc : MonoBehaviour, IAudioObserver
    {
        protected AudioClip audioClip { get; set; }
        
        protected AudioSource audioSource { get; set; }

        protected ISound isound { get; set; }
        
        /// <summary>
        /// Clip starts null; AudioSourceSvcAutoKill uses that to tell whether a clip was ever set.
        /// </summary>
        void Awake()
        {
            audioClip = null;
            audioSource = GetComponent<AudioSource>();
        }
        
        public virtual void SetClip(AudioClip clip)
        {
            audioClip = clip;
            audioSource.clip = clip;
        }

        /// <summary>
        /// Returns this so a caller can chain Play right after binding.
        /// </summary>
        public AudioSourceSvc SetISound(ISound isound)
        {
            this.isound = isound;
            this.audioSource.volume = isound.Volume;
            isound.Observable.Register(this);
            return this;
        }
        
        public void ChangeVolume(float volume)
        {
            this.audioSource.volume = volume;
            Debug.Log(gameObject.name + " Change Volume to " + volume);
        }

        private void OnDisable()
        {
            this.isound.Observable.Remove(this);
        }

        /// <summary>
        /// Plays only while the bound channel is active.
        /// </summary>
        public void Play()
        {
            if (this.isound.IsActive)
            {
                this.audioSource.Play();    
            }
        }
        
        /// <summary>
        /// The base version does nothing; subclasses give it behaviour.
        /// </summary>
        public virtual void Play(AudioClip clip)
        {
        }

        /// <summary>
        /// Only silent acts, stopping current playback; other modes do not restart sound.
        /// </summary>
        public void ChangeMode(VolumeMode mode)
        {
            if (mode == VolumeMode.silent && audioSource.isPlaying)
            {
                audioSource.Stop();
            }
        }
    }
}
