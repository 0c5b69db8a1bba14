/*
 * Reports whether the game is running and registers listeners for StateGame changes.
 */
using InPlay.Listeners;

namespace InPlay.Manager {
    public interface IReferee {
        bool IsGameRunning {
            get;
        }

        void RegisterChangeListener(IChangeStateListener<StateGame> iChangeListener);
    }
}
