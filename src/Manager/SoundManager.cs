/*
 * Owns two sound servers, one for effects and one for background music, each wrapped in a
 * SoundServerProxy. Callers reach the proxies through Sfx, BgMusic or GetServer. Volume and mode
 * changes raised by SoundView go straight to the wrapped servers rather than through the proxies.
 * The first instance becomes Instance and persists across scene loads.
 */
using UnityEngine;
using Sound;
using Sound.SoundServerNS;
using UI.HUD;

namespace Manager
{
    public class SoundManager : MonoBehaviour
    { 
        private const string bgMusicName = "BackgroundMusic";
        private const string sfxName = "SoundEffect";

        private static SoundManager instance;

        private VolumeMode mode;

        private Sound.SoundServerNS.ISound realSfxServer { get; set; }
        private Sound.SoundServerNS.ISound realBgMusicServer { get; set; }
        public Sound.SoundServerNS.ISound Sfx { get; private set; }
        public Sound.SoundServerNS.ISound BgMusic { get; private set; }

        public static SoundManager Instance {
            get {
                return instance;
            }
        }

        void Awake()
        {
            if (instance == null) {
                instance = this;
            } else if (Instance != this) {
                GameObject.Destroy(this.gameObject);
            }
            DontDestroyOnLoad(this.gameObject);
            // Building the servers in Awake means Sfx and BgMusic are set before any Start method
            // in the same scene load runs.
            Initialize();
        }

        private void Initialize()
        {
            realSfxServer     = new SoundServer(sfxName);
            realBgMusicServer = new SoundServer(bgMusicName);

            Sfx     = new SoundServerProxy(realSfxServer);
            BgMusic = new SoundServerProxy(realBgMusicServer);
        }

        /// <summary>
        /// Only SoundType.Music selects the music proxy; every other sound type gets the effects
        /// proxy.
        /// </summary>
        public Sound.SoundServerNS.ISound GetServer(SoundType soundType)
        {
            if (soundType == SoundType.Music)
                return BgMusic;
            else
                return Sfx;
        }

        private void OnChangeMode(VolumeType type, VolumeMode mode)
        {
            // Volume types other than SoundVolume and MusicVolume are ignored.
            if (type == VolumeType.SoundVolume)
                realSfxServer.ChangeMode(mode);
            else if (type == VolumeType.MusicVolume)
                realBgMusicServer.ChangeMode(mode);
        }

        private void OnChangeVolume(VolumeType type, float volume)
        {
            // The same routing as OnChangeMode: effects volume goes to the effects server, music
            // volume to the music server, and anything else is dropped.
            if (type == VolumeType.SoundVolume)
                realSfxServer.ChangeVolume(volume);
            else if (type == VolumeType.MusicVolume)
                realBgMusicServer.ChangeVolume(volume);
        }

        private void OnEnable()
        {
            SoundView.OnChangeVolume += OnChangeVolume;
            SoundView.ChangeMode     += OnChangeMode;
        }

        private void OnDisable()
        {
            SoundView.OnChangeVolume -= OnChangeVolume;
            SoundView.ChangeMode     -= OnChangeMode;
        }
    }
}
