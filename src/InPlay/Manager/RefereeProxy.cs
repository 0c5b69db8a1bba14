using InPlay.Listeners;
using UnityEngine;

namespace InPlay.Manager
{
    /// <summary>
    /// Passes calls to whichever IReferee sits on the same GameObject, so real and test referees
    /// are interchangeable.
    /// </summary>
    // Awakes first: the player's ammo manager registers through it in its own Awake.
    [DefaultExecutionOrder(-100)]
    public class RefereeProxy : MonoBehaviour
    {
        #region Singleton
        private static RefereeProxy mRefereeProxy;

        public static RefereeProxy Instance
        {
            get { return mRefereeProxy; }
        }


        void Awake()
        {
            if (mRefereeProxy == null)
            {
                mRefereeProxy = this;
                // A missing IReferee leaves this null and every call here throws.
                this.iReferee = GetComponent<IReferee>();
            }
        }
        #endregion

        private IReferee iReferee;


        public bool IsGameRunning
        {
            get
            {
                return iReferee.IsGameRunning;
            }
        }

        public void RegisterChangeListener(IChangeStateListener<StateGame> iChangeListener)
        {
            iReferee.RegisterChangeListener(iChangeListener);
        }

    }
}
