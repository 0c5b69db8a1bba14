/*
 * Keeps one persistent delay timer for rewarded ads. A finished rewarded video sets the next
 * allowed time, and the base class's countdown is forwarded through static start, stop and update
 * events. Only the first instance loads the saved time; later duplicates destroy their own
 * GameObject.
 */
using Ads;
using Utility;
using UnityEngine;

namespace Manager
{
    public class AdsDelayTimerManager : DelayTimerManager
    {
        public static AdsDelayTimerManager Instance { get; private set; }
        void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                Initialize();
            }
            else if (Instance != this)
            {
                Destroy(gameObject);
            }
            DontDestroyOnLoad(gameObject);
        }

        protected override string GetKey { get { return PlayerPrefsKey.LastWatchRewardedAds; } }
        protected override int GetDelay {  get { return ConstantData.DelayToWatchRewardedAds; } }//one day in second timeline


        void OnEnable()
        {
            // Each finished rewarded video restarts the delay from the current time.
            RewardedVideo.OnFinished += SetLastTime;
        }

        void OnDisable()
        {
            RewardedVideo.OnFinished -= SetLastTime;
        }

        public static event UpdateTimeDelegate OnUpdateTime;
        public static event Reporter OnStopTimer, OnStartTimer;

        /// <summary>
        /// Send report if timer start
        /// </summary>
        protected override void StartTimerReport()
        {
            if (OnStartTimer != null)
                OnStartTimer();
        }

        /// <summary>
        /// Reset timer
        /// </summary>
        protected override void StopTimerReport()
        {
            if (OnStopTimer != null)
                OnStopTimer();
        }

        /// <summary>
        /// Update Event
        /// </summary>
        /// <param name="time"></param>
        protected override void UpdateTime(int time)
        {
            if (OnUpdateTime != null)
                OnUpdateTime(time);
        }
    }
}
