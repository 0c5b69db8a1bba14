/*
 * Keeps one named sound channel's mode and volume, saves each change through PlayerPrefsCenter,
 * and pushes it to registered observers. The constructor creates the observer hub, writes defaults
 * only for keys that are missing, and then reads both values back, so the properties reflect what
 * is stored. ChangeMode and ChangeVolume each save first, then update the property, then notify
 * through the hub, which outside code reaches via Observable.
 */
using UnityEngine;
using Utility;
using Sound.Observable;

namespace Sound.SoundServerNS
{
    public class SoundServer: ISound, IAudioObserver
    {
        const float defaultVolume = 1;

        private string soundModeKey;
        private string soundVolumeKey;
        AudioObservable realObserable {get;set;}

        //--> Property

        public float Volume { get; private set; }

        public bool IsActive { get; private set; }

        public VolumeMode Mode { get; private set; }

        public IAudioObservable Observable {get; private set;}

        //<-- Property

        public SoundServer(string soundName) 
        {
            realObserable = new AudioObservable();
            // Keys are built from the channel name, so "Music" gives "MusicMode" and "MusicVol";
            // two servers built with the same name share their stored values.
            soundModeKey = soundName + "Mode";
            soundVolumeKey = soundName + "Vol";
            // This must run before InitSoundProperties so that the reads find a stored value on
            // first launch.
            MaybeInitPlayerPrefs();
            InitSoundProperties();
        }

        public void ChangeMode(VolumeMode Mode)
        {
            this.Mode = Mode;
            SetSoundMode(this.Mode);
            // Only voice counts as active; any other mode clears IsActive.
            IsActive = this.Mode == VolumeMode.voice;
            realObserable.ChangeMode(Mode);
        }

        public void ChangeVolume(float newVolume)
        {
            // The value is stored and broadcast as given, with no clamping.
            SetSoundVolume(newVolume);
            this.Volume = newVolume;
            realObserable.ChangeVolume(newVolume);
        }

        #region Methods - Internal

        void MaybeInitPlayerPrefs()
        {
            if (!PlayerPrefsCenter.Instance.HasKey(soundModeKey))
                SetSoundMode(VolumeMode.voice);
            if (!PlayerPrefsCenter.Instance.HasKey(soundVolumeKey))
                SetSoundVolume(defaultVolume);
        }

        void InitSoundProperties()
        {
            Mode = GetMode(soundModeKey);
            Volume = GetVolume(soundVolumeKey);
            IsActive = Mode == VolumeMode.voice;
            // Outside code gets this proxy, not realObserable itself, and the constructor creates
            // realObserable before this line runs.
            Observable = new AudioObservableProxy(realObserable);
        }

        void SetSoundMode(VolumeMode mode)
        {
            PlayerPrefsCenter.Instance.SaveInt(soundModeKey, (int)mode);
        }

        VolumeMode GetMode(string key)
        {
            // The stored int is cast straight to VolumeMode with no range check.
            return (VolumeMode)PlayerPrefsCenter.Instance.GetInt(key);
        }

        void SetSoundVolume(float volume)
        {
            PlayerPrefsCenter.Instance.SaveFloat(soundVolumeKey, volume);
        }

        float GetVolume(string key)
        {
            return PlayerPrefsCenter.Instance.GetFloat(key);
        }

        #endregion
    }
}
