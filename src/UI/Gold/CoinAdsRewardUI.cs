/*
 * Rewarded-ad button for coins that switches between a watch mode and a timer mode.
 * AdsDelayTimerManager's start and stop events flip the mode. SetFirstView picks the mode from
 * HasDelay when the object is enabled and after each finished rewarded video. The coin amount
 * label is written once, in Start.
 */
using Ads;
using Manager;
using StageNS.Models;
using Support.Language;
using UI.Facebook;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI.Gold
{
    public class CoinAdsRewardUI : MonoBehaviour
    {

        [SerializeField]
        Image buttonImage;

        [SerializeField]
        EventTrigger eventTrigger;

        [SerializeField]
        GameObject watctMode;

        [SerializeField]
        Text timerMode;


        [SerializeField]
        Text totalCoin;



        void OnEnable()
        {
            RewardedVideo.OnFinished += SetFirstView;
            AdsDelayTimerManager.OnStartTimer += this.SetupTimerMode;
            AdsDelayTimerManager.OnStopTimer += this.SetupWatchAdsMode;
            SetFirstView();
        }


        void OnDisable()
        {
            RewardedVideo.OnFinished -= SetFirstView;
            AdsDelayTimerManager.OnStartTimer -= this.SetupTimerMode;
            AdsDelayTimerManager.OnStopTimer -= this.SetupWatchAdsMode;

        }

        void Start()
        {
            SetTotalCoin();
        }

        /// <summary>
        /// Runs on enable and after each finished video, because timer events raised while this was
        /// disabled were not received.
        /// </summary>
        void SetFirstView()
        {
            if (AdsDelayTimerManager.Instance.HasDelay)
            {
                SetupTimerMode();
                return;
            }
            SetupWatchAdsMode();
        }

        void SetupWatchAdsMode()
        {
            watctMode.SetActive(true);
            timerMode.enabled = false;
            buttonImage.color = Color.white;
            eventTrigger.enabled = true;
        }

        /// <summary>
        /// Timer mode hides the watch content, shows the countdown text, tints the button black and
        /// disables its trigger so it ignores input.
        /// </summary>
        void SetupTimerMode()
        {
            watctMode.SetActive(false);
            timerMode.enabled = true;
            buttonImage.color = Color.black;
            eventTrigger.enabled = false;
        }

        void SetTotalCoin()
        {
            totalCoin.text = string.Format(
                "{0} {1}",
                5000,
                CoinsText);
        
        }

        string CoinsText
        {
            get
            {
                return LanguageManager.Instance.GetTranslatedWord("Coins");

            }
        }


    }
}
