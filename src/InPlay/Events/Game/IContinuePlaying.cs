/*
 * Two callbacks: one for continuing play, and a second for after continuing.
 */
namespace InPlay.Events.Game {
    public interface IContinuePlaying {
        void OnContinuePlaying();
    }

    public interface IAfterContinuePlaying {
        void OnAfterContinuePlaying();
    }
}
