/*
 * Obsolete interface that exposes only a level name string.
 */
using General.Model;
using UnityEngine;
using UnityEngine.UI;

namespace InPlay.Manager {

    [System.Obsolete]
    public interface IWaveManager {
        string LevelName {
            get;
        }
    }
}
