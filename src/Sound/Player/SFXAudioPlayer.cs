/*
 * Marked obsolete. At Awake it builds an SFX audio source named SFXAudio under this transform
 * through SFXAudioFactory, gives it the serialized clip, and forwards play, pause and stop to that
 * source's AudioPlayer.
 */
using Sound.SoundFactory;
using Sound.SourceComposer;
using UnityEngine;

namespace Sound.Player
{
    [System.Obsolete]
    public class SFXAudioPlayer : MonoBehaviour, IAudioPlayer
    {
        [SerializeField] private AudioClip clip;
        private IAudioSource audioSource;
        AudioFactoryBase audioFactory;

        private void Awake()
        {
            audioFactory = new SFXAudioFactory();
            this.audioSource = audioFactory.CreateAudioSource("SFXAudio", this.transform);
            audioSource.SetClip(this.clip);
        }

        public void Play()
        {
            audioSource.AudioPlayer.Play();
        }

        public void Pause()
        {
            audioSource.AudioPlayer.Pause();
        }

        public void Stop()
        {
            audioSource.AudioPlayer.Stop();
        }
    }
}
