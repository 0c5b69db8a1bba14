/*
 * Forwards Referee's continue-playing report to the IContinueLevelListener component on the same
 * GameObject. The non-recycle variant follows OnEnable and OnDisable. The recycle variant
 * subscribes in Start and then depends on its IRecycle Restart and Shutdown calls.
 */
using InPlay.Manager;
using UnityEngine;
using General.Pool;
namespace InPlay.Manager.ContinueLevel
{
    internal class ContinueLevelListener:MonoBehaviour
    {
        #region member
        IContinueLevelListener continueLevelListener;
        #endregion
        protected void Initialize()
        {
           // OnContinueLevel calls this component without a null check, so an
           // IContinueLevelListener must be present on the same GameObject.
           continueLevelListener=GetComponent<IContinueLevelListener>(); 
        }
        void OnContinueLevel()
        {
            continueLevelListener.OnContinueLevel();
        }

        protected void EnableEvent()
        {
            Referee.ContinuePlayingReport+=OnContinueLevel;
        }

        protected void DisableEvent()
        {
            Referee.ContinuePlayingReport-=OnContinueLevel;
        }
    }

    internal class ContinueLevelListenerNonRecyle : ContinueLevelListener
    {
        #region Monobehaviour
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

    internal class ContinueLevelListenerRecyle : ContinueLevelListener,IRecycle
    {
        void Start()
        {
            Initialize();
            EnableEvent();
        }
        /// <summary>
        /// Restart only subscribes again and reuses the listener that was found in Start.
        /// </summary>
        public void Restart()
        {
            EnableEvent();
        }

        public void Shutdown()
        {
            DisableEvent();
        }
    }
}
