/*
 * Base for share buttons. While enabled, it listens to FacebookManager.OnSuccess. On success, it
 * raises the static OnGiveReward event with the amount the subclass returns from GetReward.
 * Overrides must call the base versions, or the subscription and the payout are lost.
 */
using Facebook.Unity;
using FacebookNS;
using InPlay;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI.Facebook
{

    public abstract class SharingUIBase : MonoBehaviour
    {



        public delegate void GiveRewardDelegate(int reward);
        public static event GiveRewardDelegate OnGiveReward;


        protected void GiveReward()
        {
            if (!ReferenceEquals(OnGiveReward, null))
                OnGiveReward(GetReward);
        }

        protected abstract int GetReward { get; }

        protected virtual void OnEnable()
        {
            FacebookManager.OnSuccess += OnSuccessSharing;
        }

        protected virtual void OnDisable()
        {
            FacebookManager.OnSuccess -= OnSuccessSharing;
        }

        protected virtual void OnSuccessSharing()
        {
            GiveReward();
        }
    }
}
