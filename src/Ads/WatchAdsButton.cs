/*
 * A reward-ad button: a click raises the static OnRequest event, and while the object is enabled
 * it listens to UnityAdsManager.OnGiveReward so it can switch itself off and show the reward
 * object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Ads
{
    /// <summary>
    /// Watch reward ads button that show the ads after clicked
    /// </summary>
    public class WatchAdsButton : UI.ButtonNS.MyEventTrigger
    {
        [SerializeField]
        private GameObject GetReward, Nail;
        public delegate void Request();

        public static event Request OnRequest;

        /// <summary>
        /// OnClicked
        /// </summary>
        public override void OnClikButton()
        {
            // The null check skips the call when no listener is attached, since invoking an event
            // with no handlers would throw.
            if (!ReferenceEquals(OnRequest, null))
            {
                OnRequest();
            }
        }

        private void OnEnable()
        {
            UnityAdsManager.OnGiveReward += Disable;
        }

        private void OnDisable()
        {
            UnityAdsManager.OnGiveReward -= Disable;
        }

        /// <summary>
        /// Disable
        /// </summary>
        private void Disable()
        {
            // Turning off the trigger, image and button stops further clicks and hides the button,
            // and GetReward is shown with Nail hidden in its place.
            GetComponent<EventTrigger>().enabled = false;
            GetComponent<Image>().enabled = false;
            GetComponent<Button>().enabled = false;
            GetReward.SetActive(true);
            Nail.SetActive(false);
        }

        /// <summary>
        /// Enable
        /// </summary>
        private void Enable()
        {
            GetComponent<EventTrigger>().enabled = true;
            GetComponent<Image>().enabled = true;
            GetComponent<Button>().enabled = true;
        }

    }
}
