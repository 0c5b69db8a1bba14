/*
 * An IAudioObserver that also reports its mode, volume, active flag and an IAudioObservable
 * reference.
 */
using Sound.Observable;

namespace Sound.SoundServerNS {

    public interface ISound : IAudioObserver {
        VolumeMode Mode {
            get;
        }

        float Volume {
            get;
        }

        bool IsActive {
            get;
        }

        IAudioObservable Observable {
            get;
        }
    }
}
