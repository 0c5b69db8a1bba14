/*
 * Level start callback that hands over the ILevelService holding the level's data.
 */
using InPlay.Manager;

namespace InPlay.Events.Game {

    public interface ILevelStartListeners {
        void OnLevelStart(ILevelService service);
    }
}
