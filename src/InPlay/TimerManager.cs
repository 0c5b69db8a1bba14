/*
 * Measures play time for a level and reports it as minutes and seconds each frame while it runs.
 * It starts on level start, pauses on a game break, resumes on continue, and on level end stops
 * and sends the whole seconds with the stage and level ids. All four hooks arrive through the
 * GameRelay registrations made in Start.
 */
using General;
using InPlay.Events.Game;
using InPlay.Manager;
using UnityEngine;

namespace InPlay
{


    public class TimerManager : MonoBehaviour, ILevelStartListeners, ILevelEndListener, IContinuePlaying, IGameBreakListener
    {

        /// <summary>
        /// Gates Update; timer keeps its value while paused, so resuming continues from where it
        /// stopped.
        /// </summary>
        bool doTimer;
        float timer;
        int minute;
        int second;

        int currentLevelId;
        int currentStageId;

        const int minuteInSecond = 60;

        public delegate void UpdateTimeDelegate(int minute, int second);
        public static event UpdateTimeDelegate OnUpdateTime;

        public delegate void SaveTimeDelegate(int stageId, int levelID, float totalSecond);
        public static event SaveTimeDelegate OnSaveTime;

        void Start()
        {
            GameRelay.Instance.Register((ILevelStartListeners)this);
            GameRelay.Instance.Register((ILevelEndListener)this);
            GameRelay.Instance.Register((IContinuePlaying)this);
            GameRelay.Instance.Register((IGameBreakListener)this);

        }
    
        void Update()
        {
            if (!doTimer)
                return;

            timer += Time.deltaTime;

            Calculate();
        }



        bool IsLessOneMinute(int timerInt)
        {
            return timerInt < minuteInSecond;
        }
        void Calculate()
        {
            // Fractions are dropped before splitting: 125.7 seconds becomes 125, giving minute 2
            // and second 5.
            int totalTimeInInt = (int)timer;


            if (IsLessOneMinute(totalTimeInInt))
            {
                minute = 0;
                second = totalTimeInInt;
            }
            else
            {
                second = totalTimeInInt % minuteInSecond;
                minute = (totalTimeInInt - second) / minuteInSecond;
            }

            UpdateTimeReport();
        }

        void SaveTime()
        {
            // Rebuilt from the last computed minute and second, so the saved value is whole
            // seconds: 2 minutes 5 seconds gives 125.
            int total = second + (minute * minuteInSecond);

            if (!ReferenceEquals(OnSaveTime, null))
                OnSaveTime(currentStageId, currentLevelId, total);
        }

        void UpdateTimeReport()
        {
            if (!ReferenceEquals(OnUpdateTime, null))
                OnUpdateTime(minute, second);
        }

        #region IGameLevelStart implementation
        public void OnLevelStart(ILevelService service)
        {
            currentLevelId = service.CurrentLevelId;
            currentStageId = service.CurrentStageId;
            doTimer = true;
        }
        #endregion

        #region IGameLevelEnd implementation
        public void OnLevelEnd()
        {
            // Timing stops first; the saved total is whatever the last Calculate produced.
            doTimer = false;
            SaveTime();
        }
        #endregion


        #region IContinuePlaying implementation

        public void OnContinuePlaying()
        {
            doTimer = true;
        }

        #endregion

        #region IGameBreakListener implementation

        public void OnGameBreak()
        {
           doTimer = false;
        }

        #endregion
    }
}
