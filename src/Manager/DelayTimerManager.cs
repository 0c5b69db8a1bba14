/*
 * Enforces a waiting period between actions by saving, under a key chosen by the subclass, the UTC
 * time when the action is allowed again. SetLastTime stores now plus the delay, and Initialize
 * reloads a saved time at startup. Each calculation compares now with that time, sets HasDelay,
 * reports either the remaining seconds or a stop, then polls once a second until the wait is over.
 */
using System;
using Utility;
using UnityEngine;

namespace Manager
{
    public abstract class DelayTimerManager : MonoBehaviour
    {
        public delegate void UpdateTimeDelegate(int time);
        public delegate void Reporter();

        /// <summary>
        /// Saved through ToBinary as a decimal string, so FromBinary restores it with its UTC kind.
        /// </summary>
        protected DateTime timeToDo;

        TimeSpan differenceTime;
        int differenceInSecond;

        protected abstract string GetKey { get; }
        protected abstract int GetDelay { get; }
        protected abstract void UpdateTime(int time);
        protected abstract void StartTimerReport();
        protected abstract void StopTimerReport();

        protected bool HasKey { get { return PlayerPrefs.HasKey(GetKey); } }
        protected string GetLastSharingTime { get { return PlayerPrefsCenter.Instance.GetString(GetKey); } }

        //Save updated string time in playerPref value
        protected void SetLastSharingTime(string timeInBinary)
        {
            PlayerPrefsCenter.Instance.SaveString(GetKey, timeInBinary);
        }


        public bool HasDelay { get; private set; }

        protected void Initialize()
        {
            HasDelay = false;
            if (HasKey)
                SetupTime();
        }
        void SetupTime()
        {
            var convertStringToBinary = long.Parse(GetLastSharingTime);
            timeToDo = DateTime.FromBinary(convertStringToBinary);
            Calculate();
        }
        void Calculate()
        {
            SetDifferenceInSecond();
            SetEvents();
            // A negative difference means the allowed time is still ahead.
            HasDelay = differenceInSecond < 0;
            StartCheck();
        }

        protected void SetLastTime()
        {
            timeToDo = TimeNow.AddSeconds(GetDelay);
            SetLastSharingTime(timeToDo.ToBinary().ToString());
            Calculate();
        }

        void SetEvents()
        {
            if (differenceInSecond >= 0)
                StopTimerReport();
            else
            {
                UpdateTime(Mathf.Abs(differenceInSecond));
                StartTimerReport();
            }
        }

        //DelayTimerElements
        void StartCheck()
        {
            // Invoked by method name, so renaming Check stops the polling; CancelInvoke in
            // StopTimer ends it.
            InvokeRepeating("Check", 1, 1);
        }

        DateTime TimeNow { get { return DateTime.UtcNow; } }
        int SetDifferenceInSecond()
        {
            differenceTime = TimeNow - timeToDo;
            // A target 90 seconds ahead gives a span of minus 1 minute and minus 30 seconds, so
            // -30 + -60 = -90, reported as 90 remaining.
            differenceInSecond =
                    differenceTime.Seconds +
                    (differenceTime.Minutes * 60) +
                    ((differenceTime.Hours * 60) * 60);


            return differenceInSecond;
        }

        void Check()
        {

            SetDifferenceInSecond();
            if (differenceInSecond >= 0)
                StopTimer();
            else
                StartTimer();
        }
        void StopTimer()
        {
            HasDelay = false;
            StopTimerReport();
            CancelInvoke();
        }
        void StartTimer()
        {
            HasDelay = true;
            UpdateTime(Mathf.Abs(differenceInSecond));
        }

    }
}
