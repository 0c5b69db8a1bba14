using System;
using Facebook.Unity;
using UnityEngine;

namespace FacebookNS
{
    // Shares the game's store page (the link that RateUsButton opens) when a FacebookSharingButton is clicked and raises OnSuccess
    // when the share is posted (not cancelled, no error).
    public class FacebookManager : MonoBehaviour
    {
        public delegate void Reporter();
        public static event Reporter OnSuccess;

        private void Awake()
        {
            if (!FB.IsInitialized)
                FB.Init(OnInitComplete);
            else
                FB.ActivateApp();
        }

        private void OnInitComplete()
        {
            if (FB.IsInitialized)
                FB.ActivateApp();
        }

        private void OnEnable()
        {
            FacebookSharingButton.OnShare += Share;
        }

        private void OnDisable()
        {
            FacebookSharingButton.OnShare -= Share;
        }

        private void Share()
        {
            // Initialization may not have finished yet; share once it has.
            if (!FB.IsInitialized)
            {
                FB.Init(() => { if (FB.IsInitialized) ShareLink(); });
                return;
            }
            ShareLink();
        }

        private void ShareLink()
        {
            FB.ShareLink(new Uri(UI.ButtonNS.RateUsButton.link), callback: OnShareResult);
        }

        private void OnShareResult(IShareResult result)
        {
            if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
                return;
            if (!ReferenceEquals(OnSuccess, null))
                OnSuccess();
        }
    }
}
