/*
 * Singleton delay timer stored under a PlayerPrefs key with a one-day delay. It forwards the base
 * class's start, stop and time-update reports to static events. While enabled, it subscribes
 * SetLastTime to the shop's sharing success event.
 */
using UnityEngine;
using Manager;
namespace FacebookNS
{
    public class FacebookSharingTimer : DelayTimerManager
    {
        public static FacebookSharingTimer Instance { get; private set; }

        public static event Reporter OnStopTimer;
        public static event Reporter OnStartTimer;
        public static event UpdateTimeDelegate OnUpdateTime;

        private void Awake()
        {
            // The first instance becomes the singleton and calls Initialize; any later duplicate
            // destroys its own object.
            if (Instance == null)
            {
                Instance = this;
                Initialize();
            }
            else if (Instance != this)
                Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
        protected override string GetKey { get { return Utility.PlayerPrefsKey.LastSharingTime; } }
        /// <summary>
        /// 24 * 60 * 60 = 86400, the number of seconds in a day.
        /// </summary>
        protected override int GetDelay { get { return 24 * 60 * 60; } }
        protected override void StartTimerReport()
        {
            if (!ReferenceEquals(OnStartTimer, null))
                OnStartTimer();
        }
        protected override void StopTimerReport()
        {
            if (!ReferenceEquals(OnStopTimer, null))
                OnStopTimer();
        }
        protected override void UpdateTime(int time)
        {
            if (!ReferenceEquals(OnUpdateTime, null))
                OnUpdateTime(time);
        }
        private void OnEnable()
        {
            UI.Facebook.SharingOnShop.OnSuccess += SetLastTime;
        }
        private void OnDisable()
        {
            UI.Facebook.SharingOnShop.OnSuccess -= SetLastTime;
        }
    }
}
