/*
 * Forwards Referee's game-over and game-win reports as OnGameBreak to every IGameReportListener on
 * the same GameObject. Derived classes choose when listeners are gathered and when the events are
 * subscribed.
 */
using UnityEngine;

namespace InPlay.Manager.GameEndNS
{
    internal abstract class GameEndListenerBase : MonoBehaviour
    {
        IGameReportListener[] gameEndListeners;

        protected void Initialize()
        {
            // Only components present at this call are collected; ones added later are missed
            // until it runs again.
            gameEndListeners = GetComponents<IGameReportListener>();
        }


        protected void EnableEvent()
        {
            Referee.GameOverReport += OnGameEnd;
            Referee.GameWinReport += OnGameEnd;
        }

        protected void DisableEvent()
        {
            Referee.GameOverReport -= OnGameEnd;
            Referee.GameWinReport -= OnGameEnd;
        }

        void OnGameEnd()
        {
            // Does nothing if a report arrives before Initialize.
            if (gameEndListeners == null) return;
            for (int i = 0; i < gameEndListeners.Length; i++)
            {
                gameEndListeners[i].OnGameBreak();
            }
        }
    }
}
