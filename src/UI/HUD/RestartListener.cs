/*
 * Single callback raised when restart is clicked.
 */
namespace UI.HUD {
    public interface RestartListener {
        void OnClickRestart();
    }
}
