/*
 * Placement for the "video" ad. It is shown only on a random share of requests and never once the
 * manager reports ads removed, and a declined request is only logged instead of raising the shared
 * OnError.
 */
using UnityEngine.Advertisements;
using UnityEngine;

namespace Ads
{
    public class NonRewardedVideo : PlacementManager
    {

        const string NON_REWARDEDVIDEO_ID = "video";

        public NonRewardedVideo(IAdsManager manager) : base(manager) { }

        bool ShouldShowAds
        {
            get
            {
                // With int arguments, Random.Range(0, 10) yields 0 to 9, so only 0 and 1 pass: a
                // 20% chance, drawn anew on each read.
                return (Random.Range(0, 10) < 2f) ? true : false;
            }
        }

        protected override bool CanShowAds
        {
            get
            {
                // Because && short-circuits, the random draw happens only when the placement is
                // ready.
                return base.CanShowAds && ShouldShowAds && !manager.IsRemoved;
            }
        }

        protected override string PlacementID { get { return NON_REWARDEDVIDEO_ID; } }

        protected override void OnCallBack(ShowResult result)
        {
            Debug.Log(string.Format("{0} is {1}", PlacementID, result.ToString()));
        }

        protected override void OnErrorReport()
        {
            Debug.Log(string.Format("{0} is {1}", PlacementID, "Error"));
        }

    }
}
