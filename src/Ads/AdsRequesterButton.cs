/*
 * A clickable trigger that raises the static OnRequest event with its serialized placement. When
 * it is enabled, it hides itself if the ads manager reports that placement as not ready.
 */
using UI.ButtonNS;
using UnityEngine;

namespace Ads
{
    public class AdsRequesterButton : MyEventTrigger
    {

        [SerializeField]
        Placement placement;

        public delegate void RequestAdsDelegate(Placement placement);

        public static event RequestAdsDelegate OnRequest;

        public override void OnClikButton()
        {
            if (!ReferenceEquals(OnRequest, null))
            {
                OnRequest(placement);
            }
        }

        void OnEnable()
        {
            // Deactivating inside OnEnable keeps the button hidden until other code activates it
            // again.
            gameObject.SetActive(UnityAdsManager.Instance.IsReady(placement));
        }
    }
}
