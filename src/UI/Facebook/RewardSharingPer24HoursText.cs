/*
 * Shows the share reward in thousands: 3000 / 1000 gives 3, which is formatted as "3K".
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI.Facebook
{

    public class RewardSharingPer24HoursText : RewardSharing
    {

        int k = 1000;
        float GetReward()
        {
            return 3000 / k;
        }

        protected override string GetStringFormat()
        {
            return string.Format("{0}K",GetReward());
        }

    }
}
