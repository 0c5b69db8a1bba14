/*
 * Keeps a list of audio observers and broadcasts volume and mode changes to each of them, in
 * registration order. The proxy shares that list for subscribing while refusing to broadcast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sound.Observable
{
    public class AudioObservable : IAudioObservable
    {
        /// <summary>
        /// Untyped list; entries are cast back to IAudioObserver on each broadcast.
        /// </summary>
        private ArrayList audioVolumeObserver { get; set; }

        public AudioObservable()
        {
            audioVolumeObserver = new ArrayList();
        }


        public void ChangeVolume(float volume)
        {
            for (int i = 0; i < audioVolumeObserver.Count; i++)
            {
                var observer = (IAudioObserver) audioVolumeObserver[i];
                observer.ChangeVolume(volume);
            }
        }


        /// <summary>
        /// Duplicates are not checked, so an observer registered twice is notified twice.
        /// </summary>
        public void Register(IAudioObserver observer)
        {
            audioVolumeObserver.Add(observer);
        }


        public void Remove(IAudioObserver observer)
        {
            // ArrayList.Remove drops only the first matching entry and ignores unknown observers.
            audioVolumeObserver.Remove(observer);
        }

        public void ChangeMode(VolumeMode mode)
        {
            for (int i = 0; i < audioVolumeObserver.Count; i++)
            {
                var observer = (IAudioObserver) audioVolumeObserver[i];
                observer.ChangeMode(mode);
            }
        }
    }

    /// <summary>
    /// Lets holders register and remove observers on the real observable but turns volume and mode
    /// broadcasts into a log message.
    /// </summary>
    class AudioObservableProxy : IAudioObservable
    {
        private AudioObservable realObserable { get; set; }

        public AudioObservableProxy(AudioObservable realObserable)
        {
            this.realObserable = realObserable;
        }

        public void ChangeVolume(float volume)
        {
            Debug.Log("Sorry!, you don't have permision to change audio volume");
        }

        public void Register(IAudioObserver observer)
        {
            this.realObserable.Register(observer);
        }

        public void ChangeMode(VolumeMode mode)
        {
            Debug.Log("Sorry!, you don't have permision to change audio mode");
        }

        public void Remove(IAudioObserver observer)
        {
            this.realObserable.Remove(observer);
        }
    }
}
