/*
 * Plays a configured clip once at Start at the SFX channel's volume, unless that channel is
 * silent.
 */
using Sound.Observable;
using UnityEngine;

namespace Sound
{
    [RequireComponent(typeof(AudioSource))]
    public class SFXStartAudio : MonoBehaviour,IAudioObserver
    {
        [SerializeField] private AudioClip audioClip;
        
        private VolumeMode volumeMode;
        
        AudioSource audioSource;

        /// <summary>
        /// Only records the mode; PlayAudio reads it just once, from Start.
        /// </summary>
        public void ChangeMode(VolumeMode mode)
        {
            this.volumeMode = mode;
        }

        /// <summary>
        /// Needs audioSource, which is first set in Start.
        /// </summary>
        public void ChangeVolume(float volume)
        {
            this.audioSource.volume = volume;
        }
        
        // Start is called before the first frame update
        void Start()
        {
            audioSource = GetComponent<AudioSource>();
            audioSource.clip = audioClip;
            audioSource.volume = Manager.SoundManager.Instance.Sfx.Volume;
            volumeMode = Manager.SoundManager.Instance.Sfx.Mode;
            
            PlayAudio();
        }

        void PlayAudio()
        {
            if (volumeMode == VolumeMode.silent) return;
            audioSource.Play();
        }
    }
}
