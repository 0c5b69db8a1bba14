/*
 * Routes FacebookSharingTimer's time updates into the inherited OnUpdateTime handler, only while
 * this component is enabled.
 */
using Manager;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class FacebookTimerUI : TimerUI
    {


        void OnEnable()
        {
            FacebookNS.FacebookSharingTimer.OnUpdateTime += this.OnUpdateTime;
        }

        void OnDisable()
        {
            FacebookNS.FacebookSharingTimer.OnUpdateTime -= this.OnUpdateTime;

        }
    }
}
