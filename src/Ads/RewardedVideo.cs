/*
 * Placement for the "rewardedVideo" ad. On a Finished result it raises OnFinished and then
 * OnGiveReward with 5000 gold; other results are only logged.
 */
using UnityEngine.Advertisements;
using UnityEngine;

namespace Ads
{
    public class RewardedVideo : PlacementManager
    {

        const string REWARDEDVIDEO_ID = "rewardedVideo";

        public delegate void GiveReward(int gold);
        public static event Reporter OnFinished;
        public static event GiveReward OnGiveReward;

        protected override string PlacementID { get { return REWARDEDVIDEO_ID; } }

        public RewardedVideo(IAdsManager manager) : base(manager) { }

        protected override void OnCallBack(ShowResult result)
        {
            Debug.Log(string.Format("{0} is {1}", PlacementID, result.ToString()));
            if (result == ShowResult.Finished)
            {
                if (!ReferenceEquals(OnFinished, null))
                {
                    OnFinished();
                }
                // Each event is checked on its own, so the reward is paid even when OnFinished has
                // no subscribers, and OnFinished handlers run before the reward.
                if (!ReferenceEquals(OnGiveReward, null))
                {
                    OnGiveReward(5000);
                }
            }
        }
    }
}
