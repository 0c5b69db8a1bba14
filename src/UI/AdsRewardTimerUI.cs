/*
 * Forwards AdsDelayTimerManager ticks to the inherited OnUpdateTime handler, only while this
 * object is enabled.
 */
using Manager;
using UnityEngine;

namespace UI
{
    public class AdsRewardTimerUI : TimerUI
    {
        private void OnEnable()
        {
            AdsDelayTimerManager.OnUpdateTime += OnUpdateTime;
        }

        private void OnDisable()
        {
            AdsDelayTimerManager.OnUpdateTime -= OnUpdateTime;
        }
    }
}
