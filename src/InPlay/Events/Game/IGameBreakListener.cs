/*
 * Single parameterless callback raised for a game break.
 */
namespace InPlay.Events.Game {
    public interface IGameBreakListener {
        void OnGameBreak();
    }
}
