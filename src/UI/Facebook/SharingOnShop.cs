/*
 * Shop share button that pays 3000 through the sharing base, then greys itself out while the
 * sharing cooldown runs. Its look follows FacebookSharingTimer: the start event disables it, the
 * stop event enables it, and SetFirstView syncs it whenever it is enabled or started. A successful
 * share also raises the static OnSuccess event.
 */
using FacebookNS;
using UI.Facebook;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI.Facebook
{

    public class SharingOnShop : SharingUIBase
    {


        [SerializeField]
        GameObject getMoneyInfo;
                
        [SerializeField]
        Text timeText;

        [SerializeField]
        Text shareText;
        
        [SerializeField]
        Image image;

        public delegate void SuccessSharingDelegate();
        public static event SuccessSharingDelegate OnSuccess;

        void Start()
        {
            // The Image is taken from this GameObject, replacing any serialized reference, and the
            // view is synced again.
            image = GetComponent<Image>();
            SetFirstView();
        }

        /// <summary>
        /// Matches the view to the timer state on each show, because a timer started or stopped
        /// while this instance was hidden raised no event for it.
        /// </summary>
        void SetFirstView()
        {

            if (FacebookSharingTimer.Instance.HasDelay)
            {
                DisableSharingView();
                return;
            }

            EnableSharingView();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            FacebookSharingTimer.OnStopTimer += EnableSharingView;
            FacebookSharingTimer.OnStartTimer += DisableSharingView;
            SetFirstView();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            FacebookSharingTimer.OnStopTimer -= EnableSharingView;
            FacebookSharingTimer.OnStartTimer -= DisableSharingView;

        }

        protected override int GetReward
        {
            get
            {
                return 3000;
            }
        }

        /// <summary>
        /// The base pays the reward first, then the button is disabled, then OnSuccess is raised if
        /// anyone subscribed. Listeners therefore see the button already disabled.
        /// </summary>
        protected override void OnSuccessSharing()
        {
            base.OnSuccessSharing();
            DisableSharingView();


            if (!ReferenceEquals(OnSuccess, null))
            {
                OnSuccess();
            }
        }

        /// <summary>
        /// Disabled look: no input, a black tint, the countdown text in place of the share text,
        /// and the money info hidden. EnableSharingView restores each of these.
        /// </summary>
        void DisableSharingView()
        {
            GetComponent<EventTrigger>().enabled = false;
            image.color = Color.black;
            shareText.enabled = false;
            timeText.enabled = true;
            getMoneyInfo.SetActive(false);
        }

        void EnableSharingView()
        {
            GetComponent<EventTrigger>().enabled = true;
            image.color = Color.white;
            shareText.enabled = true;
            timeText.enabled = false;
            getMoneyInfo.SetActive(true);
        }
    }
}
