/*
 * In-level gold display that adds each GoldManager.OnMoneyCome amount into mGold. A gain is
 * counted up over about 20 frames by a coroutine. A loss changes the shown value at once and
 * flashes the icon and text red for 0.2 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
    public class GoldUI : MonoBehaviour
    {

        [SerializeField]
        Image goldImage;


        [SerializeField]
        Text goldText;



        decimal mGold;
        decimal currentGold;

        /// <summary>
        /// Frames a gain is spread over: a gain of 50 adds 2.5 per frame.
        /// </summary>
        decimal maxCounting;

        int money;

        void OnEnable()
        {
            InPlay.Manager.GoldManager.OnMoneyCome += UpdateGold;
        }

        void OnDisable()
        {
            InPlay.Manager.GoldManager.OnMoneyCome -= UpdateGold;
        }

        void Start()
        {
            mGold = currentGold = 0;
            maxCounting = 20;
            SetGoldText();
        }

        void UpdateGold(int money)
        {
            this.money = money;
            
            // A loss arrives as a negative amount, so adding it lowers mGold.
            if (IsMoneyDecreased)
            {

                mGold += money;
                currentGold = mGold;
                StartCoroutine(RedCoin());
                SetGoldText();
            }

            else
            {

                mGold += this.money;
                StartCoroutine(UpdateGold());
            }


        }


        bool IsMoneyDecreased
        {
            get
            {
                return (money < 0) ? true : false;
            }
        }

        System.Collections.IEnumerator UpdateGold()
        {
            // This runs as soon as the coroutine starts, so the step uses the amount of the gain
            // that started it.
            decimal average = money / maxCounting;
            while (currentGold < mGold)
            {
                // Capped, as a count of an earlier gain may still be adding its steps too.
                currentGold = System.Math.Min(currentGold + average, mGold);
                SetGoldText();
                yield return null;
            }
        }

        IEnumerator RedCoin()
        {
            goldImage.color = Color.red;
            goldText.color = Color.red;
            yield return new WaitForSeconds(0.2f);
            goldImage.color = Color.white;
            goldText.color = Color.white;

        }

        void SetGoldText()
        {
            // The "#,#0" format groups thousands and still prints zero as 0.
            goldText.text = string.Format("{0:#,#0}", currentGold);
        }

    }
}
