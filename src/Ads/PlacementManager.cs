/*
 * Base class for one ad placement. RequestAds shows the subclass's PlacementID with OnCallBack as
 * the result callback when CanShowAds holds, and otherwise calls OnErrorReport. Subclasses supply
 * the id and callback, and they may narrow CanShowAds.
 */
using UnityEngine.Advertisements;

namespace Ads
{
    public abstract class PlacementManager
    {
        public delegate void Reporter();

        protected abstract string PlacementID { get; }
        protected IAdsManager manager;

        /// <summary>
        /// Static, so one event is shared by every placement type; an OnErrorReport override that
        /// skips base, like NonRewardedVideo's, leaves it unraised.
        /// </summary>
        public static event Reporter OnError;

        protected abstract void OnCallBack(ShowResult result);

        public PlacementManager(IAdsManager manager)
        {
            this.manager = manager;
        }

        public void RequestAds()
        {
            if (CanShowAds)
            {
                Advertisement.Show(PlacementID, new ShowOptions { resultCallback = OnCallBack });
            }
            else
            {
                OnErrorReport();
            }
        }

        protected virtual void OnErrorReport()
        {
            if (!ReferenceEquals(OnError, null))
                OnError();
        }

        public bool IsReady()
        {
            return Advertisement.IsReady(PlacementID);
        }

        protected virtual bool CanShowAds
        {
            get
            {
                return IsReady();
            }
        }

    }
}
