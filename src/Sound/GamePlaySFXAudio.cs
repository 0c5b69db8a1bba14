/*
 * Drives a looping gameplay sound effect from the SFX channel's mode and from pause and resume
 * buttons. OnEnable subscribes to ButtonHandler.OnClick and the channel's observer list, and
 * OnDisable undoes both. Start grabs the AudioSource and plays if the Referee reports a running
 * game.
 */
using Sound.Observable;
using UI.ButtonNS;
using UnityEngine;

namespace Sound
{
    public class GamePlaySFXAudio : MonoBehaviour, IAudioObserver
    {
        void OnDisable()
        {
            ButtonHandler.OnClick -= OnClick;
            Manager.SoundManager.Instance.Sfx.Observable.Remove(this);
        }

        private void OnEnable()
        {
            ButtonHandler.OnClick += OnClick;
            Manager.SoundManager.Instance.Sfx.Observable.Register(this);
        }
        
        private AudioSource source;

        private VolumeMode mode;
        
        /// <summary>
        /// Every mode change is re-checked against whether the game is running.
        /// </summary>
        public void ChangeMode(VolumeMode mode)
        {
            this.mode = mode;
            MaybePlayAudio(InPlay.Manager.Referee.Instance.IsGameRunning);
        }

        public void ChangeVolume(float volume)
        {
            this.source.volume = volume;
        }

        // Start is called before the first frame update
        void Start()
        {
            mode = Manager.SoundManager.Instance.Sfx.Mode;
            source = GetComponent<AudioSource>();
            // Cleared so playback starts only through MaybePlayAudio.
            source.playOnAwake = false;
            MaybePlayAudio(InPlay.Manager.Referee.Instance.IsGameRunning);
        }

        private void MaybePlayAudio(bool runnig)
        {
            // When the game is not running it returns without stopping, so a switch to silent then
            // leaves current playback unchanged.
            if(!runnig ) return;
            
            if (mode == VolumeMode.voice)
                source.Play();
            else if (mode == VolumeMode.silent)
                source.Stop();
        }

        private void OnClick(ButtonEnum type)
        {
            if (type == ButtonEnum.ToPause)
            {
                source.Stop();

            } else if (type == ButtonEnum.ToResume)
            {
                // Passes true directly, so resume plays in voice mode without asking the Referee.
                MaybePlayAudio(true);
            }
        }
    }
}
