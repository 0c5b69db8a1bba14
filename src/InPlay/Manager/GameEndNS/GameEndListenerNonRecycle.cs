/*
 * Follows the enable state: listeners are re-read and events subscribed on each enable, and events
 * are released on disable.
 */
using UnityEngine;

namespace InPlay.Manager.GameEndNS
{
    internal class GameEndListenerNonRecycle : GameEndListenerBase
    {
        #region UnityEngine
        void OnEnable()
        {
            Initialize();
            EnableEvent();
        }

        void OnDisable()
        {
            DisableEvent();
        }
        #endregion
    }
}
