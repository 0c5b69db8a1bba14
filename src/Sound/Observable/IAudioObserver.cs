/*
 * Observer side that receives volume and VolumeMode changes.
 */
namespace Sound.Observable {

    public interface IAudioObserver {
        void ChangeVolume(float volume);

        void ChangeMode(VolumeMode mode);
    }
}
