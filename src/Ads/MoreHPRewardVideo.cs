/*
 * Placement for the "moreHPReward" ad, built like the other reward placements: it logs every
 * result and raises this class's static OnFinished only on ShowResult.Finished.
 */
using UnityEngine.Advertisements;
using UnityEngine;

namespace Ads
{
    public class MoreHPRewardVideo : PlacementManager
    {

        public static event Reporter OnFinished;

        protected override string PlacementID { get { return "moreHPReward"; } }

        public MoreHPRewardVideo(IAdsManager manager) : base(manager) { }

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
