/*
 * Observer subject: registers and removes IAudioObserver instances, and takes volume and mode
 * changes.
 */
namespace Sound.Observable {

    public interface IAudioObservable {
        void Register(IAudioObserver observer);

        void Remove(IAudioObserver observer);

        void ChangeVolume(float volume);

        void ChangeMode(VolumeMode mode);
    }
}
