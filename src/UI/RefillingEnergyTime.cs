/*
 * Shows the time left until energy refills as minutes:seconds, followed by a translated to-refill
 * label. On enable it subscribes to EnergyManager.TimeToRefill and draws the current remaining
 * seconds at once, so the text is filled before the next event arrives.
 */
#region Namespace
using Support.Energy;
using Support.Language;
using UnityEngine;
using UnityEngine.UI;
#endregion

namespace UI
{
    public class RefillingEnergyTime : MonoBehaviour
    {
        #region Field
        
        /// <summary>
        /// Fetched from this object in Init on every enable.
        /// </summary>
        private Text time;
        private int second;
        private int minute;
        private int currentTime;

        #endregion //Field

        #region Unity built-in

        private void OnEnable()
        {
            EnergyManager.TimeToRefill += UpdateTime;
            Init();
        }

        #endregion //Unity built-in

        #region Private Methods and Functions

        private void Init()
        {
            time = GetComponent<Text>();
            currentTime = EnergyManager.currentTimeToRefill;
            UpdateTime(currentTime);
        }

        /// <summary>
        /// Seconds are padded to two digits, so 125 shows as 2:05 and 60 shows as 1:00.
        /// </summary>
        private void UpdateTime(int timeInSecond)
        {
            ConvertTime(timeInSecond);
            this.time.text = string.Format("{0}:{1} {2}", minute, second.ToString("#,#00"), toRefillText);
        }

        /// <summary>
        /// Looked up on every update, so a language change shows on the next tick.
        /// </summary>
        private string toRefillText
        {
            get
            {
                return LanguageManager.Instance.
                    GetTranslatedWord("to refill");
            }
        }


        /// <summary>
        /// Splits seconds into whole minutes and the remainder; 125 gives minute 2 and second 5.
        /// Any value below 60, including a negative one, sets minute to 0 and keeps the value as
        /// seconds.
        /// </summary>
        private void ConvertTime(int second)
        {
            this.second = second;
            if (second >= 60)
            {
                this.minute = this.second / 60;
                this.second -= 60 * minute;
            }
            else
            {
                this.minute = 0;
                this.second = second;
            }
        }
        #endregion

        private void OnDisable()
        {
            EnergyManager.TimeToRefill -= UpdateTime;
        }
    }
}//Namespace
