/*
 * Single parameterless callback raised when a level ends.
 */
namespace InPlay.Events.Game {

    public interface ILevelEndListener {
        void OnLevelEnd();
    }
}
