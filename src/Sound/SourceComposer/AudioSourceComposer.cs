/*
 * Builds a child GameObject with its own AudioSource for one sound channel and keeps the source in
 * step with that channel. Subclasses choose looping and play-on-awake. The base class sets the
 * source to the channel's current volume, wraps it in an AudioPlayer, and registers itself with
 * the channel's observable, so later volume changes arrive through ChangeVolume and mode changes
 * through the subclass's ChangeMode.
 */
using UnityEngine;
using Sound.SoundServerNS;
using Sound.Player;
using Sound.Observable;

namespace Sound.SourceComposer
{
    [System.Obsolete]
	public abstract class AudioSourceComposer: IAudioSource, IAudioObserver
    {
        private GameObject gameObject { get; set; }
        private Transform parent { get; set; }
        private string sourceName { get; set; }
        protected AudioSource audioSource { get; set; }
        protected ISound soundServer { get; set; }

        public IAudioPlayer AudioPlayer { get; private set; }
        protected abstract bool PlayOnAwake { get; }
        protected abstract bool Loop { get; }

        public AudioSourceComposer(ISound isound, string sourceName, Transform parent)
        {
            this.sourceName = sourceName;
            this.parent = parent;
            // All setup happens here, so PlayOnAwake and Loop are read from the subclass overrides
            // during base construction and must not depend on subclass fields assigned later.
            SetISound(isound);
        }

        public abstract void ChangeMode(VolumeMode mode);

        private void InstantiateGameObject()
        {
            gameObject = new GameObject(sourceName);
            gameObject.transform.parent = parent;
            gameObject.transform.localPosition = Vector3.zero;
        }

        private void SetAudioSorce()
        {
            audioSource = gameObject.AddComponent<AudioSource>();
            audioSource.playOnAwake = PlayOnAwake;
            audioSource.loop = Loop;
            // The initial volume comes from the channel; later changes arrive through
            // ChangeVolume.
            audioSource.volume = soundServer.Volume;
        }

        #region Public-Main
        public void SetClip(AudioClip clip)
        {
            audioSource.clip = clip;
        }

        public void SetISound(ISound isound)
        {
            soundServer = isound;
            InstantiateGameObject();
            SetAudioSorce();
            AudioPlayer = new AudioPlayer(isound, audioSource);
            isound.Observable.Register(this);
        }
        #endregion

        public void ChangeVolume(float volume)
        {
            audioSource.volume = volume;
        }
    }
}
