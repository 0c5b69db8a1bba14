/*
 * Single parameterless callback raised when a level is continued.
 */
namespace InPlay.Manager.ContinueLevel {
    public interface IContinueLevelListener {
        void OnContinueLevel();
    }
}
