/*
 * Placement for the "removeAds" ad. It logs each result and, only when the ad finished, raises its
 * static OnFinished, which uses a delegate declared here and not the base Reporter.
 */
using UnityEngine.Advertisements;
using UnityEngine;

namespace Ads
{
    public class RemoveAdsVideo : PlacementManager
    {

        const string REMOVEADS_ID = "removeAds";

        public delegate void DoubleCoinVideoDelegate();

        public static event DoubleCoinVideoDelegate OnFinished;

        protected override string PlacementID { get { return REMOVEADS_ID; } }

        public RemoveAdsVideo(IAdsManager manager) : base(manager) { }

        protected override void OnCallBack(ShowResult result)
        {
            Debug.Log(string.Format("{0} is {1}", PlacementID, result.ToString()));
            if (result == ShowResult.Finished && !ReferenceEquals(OnFinished, null))
            {
                OnFinished();
            }
        }
    }
}
