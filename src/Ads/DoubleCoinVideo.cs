/*
 * Placement for the "doubleCoin" ad. It logs each show result and raises its own static OnFinished
 * only when the result is Finished; skipped or failed shows are only logged.
 */
using UnityEngine.Advertisements;
using UnityEngine;

namespace Ads
{
    public class DoubleCoinVideo : PlacementManager
    {

        const string DOUBLECOIN_ID = "doubleCoin";
        public static event Reporter OnFinished;

        protected override string PlacementID { get { return DOUBLECOIN_ID; } }

        public DoubleCoinVideo(IAdsManager manager) : base(manager) { }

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
