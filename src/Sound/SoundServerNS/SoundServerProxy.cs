/*
 * Wraps another ISound as a read-only view. The four properties forward to the wrapped instance,
 * while ChangeVolume only logs a message and ChangeMode does nothing, so neither change reaches
 * the wrapped server.
 */
using UnityEngine;
using Sound.Observable;

namespace Sound.SoundServerNS
{
	public class SoundServerProxy: ISound, IAudioObserver
    {
        ISound realSoundServer { get; set; }

        public bool IsActive
        {
            get { return realSoundServer.IsActive; }
        }

        public VolumeMode Mode
        {
            get { return realSoundServer.Mode; }
        }

        public float Volume
        {
            get { return realSoundServer.Volume; }
        }

        public IAudioObservable Observable
        {
            get { return realSoundServer.Observable; }
        }

        public SoundServerProxy(ISound sound)
        {
            // The instance is kept as given; if it is null, every property read throws.
            realSoundServer = sound;
        }

        public void ChangeVolume(float volume)
        {
            Debug.Log("Sorry!, you don't have permission to change sound Volume");
        }

        public void ChangeMode(VolumeMode mode)
        {
            
        }
    }
}
