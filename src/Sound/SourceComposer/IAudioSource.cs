/*
 * Audio source contract that exposes its IAudioPlayer and accepts a clip and an ISound.
 */
using Sound.Player;
using Sound.SoundServerNS;
using UnityEngine;

namespace Sound.SourceComposer {

    public interface IAudioSource {
        IAudioPlayer AudioPlayer {
            get;
        }

        void SetClip(AudioClip clip);

        void SetISound(ISound isound);
    }
}
