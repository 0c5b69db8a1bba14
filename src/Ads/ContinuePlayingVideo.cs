/*
 * Placement for the "continuePlaying" ad. Every show result is logged, and only a Finished result
 * raises this class's static OnFinished, so a skipped or failed show reaches no subscriber.
 */
using UnityEngine.Advertisements;
using UnityEngine;

namespace Ads
{
    public class ContinuePlayingVideo : PlacementManager
    {

        const string placementId = "continuePlaying";
        public static event Reporter OnFinished;

        protected override string PlacementID { get { return placementId; } }

        public ContinuePlayingVideo(IAdsManager manager) : base(manager) { }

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
