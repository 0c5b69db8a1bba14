/*
 * Runs the countdown on the offer-potion screen and shows the player's potion count. A coroutine
 * counts down from 5, one second per step, and raises changeState with GameOver once the count
 * passes zero. The countdown stops when a potion offer starts and restarts when the buy window
 * closes. PotionManager events keep the count and button caption current.
 */
using System.Collections;
using global::Ads;
using InPlay.Manager;
using Support.Language;
using Support.PotionNS;
using UI.ButtonNS;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class OfferPotion : MonoBehaviour
    {
        [SerializeField] private Text waitingTime;

        [SerializeField] private Text potionLeft;

        [SerializeField] private Text buttonText;

        private float time;
        private float timeLeft;
        private const int maxTime = 5;
        private int totalPotion;
        private bool isOfferPotion;
        private IEnumerator countdownRoutine;

		/// <summary>
		/// Raised with GameOver when the countdown runs out; it fires only if something has
		/// subscribed.
		/// </summary>
		public static event ChangeStateGame changeState;

		public delegate void ChangeStateGame(StateGame stateGame);

        private void Init()
        {
            time = 0;
            countdownRoutine = StartOfferPotion();
            StartCoroutine(countdownRoutine);

            SetUpPotionLeft(PotionManager.Instance.TotalPotion);


        }

        private IEnumerator StartOfferPotion()
        {
            timeLeft = maxTime;
            // Shows 5, 4, 3, 2, 1 and 0, each for a second. GameOver comes after the 0 step, and a
            // potion offer ends the loop at its next check.
            while (timeLeft >= 0 && !isOfferPotion)
            {
                waitingTime.text = timeLeft.ToString();
                yield return new WaitForSeconds(1);
                // While an ad is showing, the countdown is held so the ad's time is not counted.
                while (UnityAdsManager.Instance.IsShowing)
                {
                    yield return null;
                }
                timeLeft--;

                if (timeLeft < 0)
                {
                    GameOver();
                }
            }
        }

        private void GameOver()
        {
            if (changeState != null)
            {
                changeState(StateGame.GameOver);
            }
        }

        private void SetUpPotionLeft(int total)
        {
            totalPotion = total;
            // The format puts in group separators for the current culture, then a space and the
            // label; for example, 1234 becomes "1,234 " followed by the translated text.
            potionLeft.text = totalPotion.ToString("#,#0 ") + PotionLeftText;

            // With no potions left, the button offers to buy instead of to use.
            buttonText.text = totalPotion > 0 ? UsePotionText : BuyPotionText;
        }



        private string UsePotionText
        {
            get { return LanguageManager.Instance.GetTranslatedWord("Use Potion"); }
        }

        private string BuyPotionText
        {
            get { return LanguageManager.Instance.GetTranslatedWord("Buy Potion"); }
        }

        private string PotionLeftText
        {
            get { return LanguageManager.Instance.GetTranslatedWord("potions left"); }
        }

        private void OnOfferPotionInApp()
        {
            // Stops the countdown loop at its next check so the player is not sent to game over
            // during the offer.
            isOfferPotion = true;
        }


        private void CloseWindow(StateGame state)
        {
            if (state == StateGame.BuyPotion)
            {
                isOfferPotion = false;
                // Closing the buy window restarts the countdown from 5 in place of the earlier one.
                StopCoroutine(countdownRoutine);
                Init();
            }
        }

        private void OnEnable()
        {
            Init();
            WindowButton.CloseWindow += CloseWindow;
            PotionManager.OnOfferPotionInApp += OnOfferPotionInApp;
            PotionManager.OnPotionChage += SetUpPotionLeft;
        }

        private void OnDisable()
        {
            WindowButton.CloseWindow -= CloseWindow;
            PotionManager.OnOfferPotionInApp -= OnOfferPotionInApp;
            PotionManager.OnPotionChage -= SetUpPotionLeft;


        }

    }
}
