/*
 * Single callback raised when resume is clicked.
 */
namespace UI.HUD {
    public interface ResumeListener {
        void OnClickResume();
    }
}
