/*
 * Follows pool recycling instead of enable state: listeners are read once in Start, events are
 * released on Shutdown and subscribed again on Restart.
 */
using UnityEngine;
using General.Pool;

namespace InPlay.Manager.GameEndNS
{
    internal class GameEndListenerRecycle : GameEndListenerBase, IRecycle
    {
        #region UnityEngine
        void Start()
        {
            Initialize();
            EnableEvent();
        }
        #endregion

        #region IRecycle

        public void Restart()
        {
            // Listeners are not read again, so the set gathered in Start is reused.
            EnableEvent();
        }

        public void Shutdown()
        {
            DisableEvent();
        }
        #endregion
    }
}
