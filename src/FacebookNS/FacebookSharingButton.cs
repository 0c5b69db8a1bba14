/*
 * Button that raises the static OnShare event on click, checking for subscribers first, since
 * invoking an empty event throws.
 */
using UnityEngine;
using UnityEngine.UI;
using UI.ButtonNS;

namespace FacebookNS
{
    public class FacebookSharingButton : MyEventTrigger
    {
        public delegate void ShareDelegate();
        public static event ShareDelegate OnShare;
        protected override void Start()
        {
            base.Start();
        }
        public override void OnClikButton()
        {
            if (!ReferenceEquals(OnShare, null))
                OnShare();
        }
    }
}
