/*
 * Callback that hands over the WaveModel a spawner starts with.
 */
using General.Model;

namespace InPlay.Manager {

    public interface IStartSpawnerListener {
        void OnStartSpawner(WaveModel model);
    }
}
