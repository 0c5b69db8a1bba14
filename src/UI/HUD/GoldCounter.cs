/*
 * Counts up the gold earned in a level and reports the amount to save. Initialize reads the level
 * gold, the level bonus and whether the player has won before, then raises OnSaveGold. Each count
 * waits, then steps currentGold toward totalGold. The level bonus, a double-coin video and a
 * sharing reward each raise totalGold and start another count.
 */
using Ads;
using InPlay.Manager;
using Manager;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
    public class GoldCounter : MonoBehaviour
    {


        [SerializeField]
        Text bonusText;

        Text goldText;

        [SerializeField]
        bool isLevelFailed;

        /// <summary>
        /// Decimal lets fractional steps add up exactly, such as 50 gold over 20 steps of 2.5.
        /// </summary>
        decimal currentGold;
        
        int goldFromLevel;
        int bonusFromLevel;
        int totalGold;
        bool isGivenBonus;
        bool hasEverWin;
        float waitingTime = 1f;
        /// <summary>
        /// Number of frames a count is spread over: 400 gold over 50 steps adds 8 per frame.
        /// </summary>
        decimal maxCounting = 50;

        
        public delegate void SaveGold(int gold);
        public static event SaveGold OnSaveGold;



        void Start()
        {
            Initialize();
            BeginCounting(goldFromLevel);
        }

        StageNS.Manager.Interface.IStageDataService Data
        {
            get
            {
                return Manager.GameManager.Instance.Profile.Stage.Data;
            }
        }

        void Initialize()
        {
            goldText = GetComponent<Text>();
            hasEverWin = InPlayCenter.Instance.HasEverWin;
            goldFromLevel = GoldManager.Instance.Gold;
            totalGold = goldFromLevel;
            bonusFromLevel = GetBonusFromLevel();
            SaveTotalGold(GetTotalGoldFromStage());
        }



        int GetBonusFromLevel()
        {
            int stage = StageNS.Manager.LevelBuilder.Instance.CurrentStage;
            int level = StageNS.Manager.LevelBuilder.Instance.CurrentLevel;
            StageNS.Models.LevelDataModel data =  Data.GetLevelDataModel(stage, level);

            return data.BonusModel.Bonus;

        }



        int GetTotalGoldFromStage()
        {
            // The level bonus only counts on a first win. Example: 400 gold and a 100 bonus gives
            // 500 on a first win and 400 otherwise.
            return goldFromLevel + (hasEverWin || isLevelFailed ? 0 : bonusFromLevel);
        }

        void SaveTotalGold(int gold)
        {
            if(!ReferenceEquals(OnSaveGold, null))
            {
                OnSaveGold(gold);
            }
        }
        
        IEnumerator CountGold(int gold)
        {
            yield return new WaitForSeconds(waitingTime);

            MaybeGiveBonus();

            // The step comes from the amount this count adds, not the whole total. Example: a 100
            // bonus with maxCounting 20 adds 5 per frame.
            decimal average = gold / maxCounting;
            
            while (currentGold < totalGold)
            {
                currentGold = System.Math.Min(currentGold + average, totalGold);
                SetGoldText();
                yield return null;

            }

            // On a first win with no bonus given yet, the end of a count starts another count for
            // the level bonus. GiveBonus sets isGivenBonus, so this does not repeat.
            if(!isGivenBonus & !hasEverWin  & !isLevelFailed)
            {
                GiveBonus();
            
            }

        }

        void OnEnable()
        {
            DoubleCoinVideo.OnFinished += DoubleGold;
            Facebook.SharingUIBase.OnGiveReward += OnReceiveRewardFromSharing;
        }

        void OnDisable()
        {

            DoubleCoinVideo.OnFinished -= DoubleGold;
            Facebook.SharingUIBase.OnGiveReward -= OnReceiveRewardFromSharing;

        }

        /// <summary>
        /// Saves the stage total again, adds it on top of totalGold, and counts that part faster
        /// with a shorter wait and 20 steps.
        /// </summary>
        void DoubleGold()
        {
            SaveTotalGold(GetTotalGoldFromStage());
            ///Double gold;
            totalGold += GetTotalGoldFromStage();
            //Continue count;
            waitingTime = 0.6f;
            maxCounting = 20;
            BeginCounting(GetTotalGoldFromStage());
        }



        void OnReceiveRewardFromSharing(int bonus)
        {
            GiveBonus(bonus);
        }

        /// <summary>
        /// Shared by the level bonus and sharing rewards. Either one sets isGivenBonus, so a
        /// sharing reward received first also stops the level bonus from being added at the end of
        /// a count.
        /// </summary>
        void GiveBonus(int bonus)
        {

            isGivenBonus = true;
            totalGold += bonus;
            //Continue count;
            waitingTime = 0.6f;
            maxCounting = 20;
            BeginCounting(bonus);

        }

        void GiveBonus()
        {
            GiveBonus(bonusFromLevel);
        }

        void MaybeGiveBonus()
        {
            // The "+bonus" label appears only after a bonus was given and the level has one; it is
            // checked at the start of each count.
            if(isGivenBonus & (bonusFromLevel > 0)){

                DisplayBonus();
            }
        }
        
        void DisplayBonus()
        {
            bonusText.gameObject.SetActive(true);
            bonusText.text = string.Format("+{0}", bonusFromLevel);

        }



        void BeginCounting(int gold)
        {
            StartCoroutine(CountGold(gold));
        }

        void SetGoldText()
        {
            goldText.text = currentGold.ToString("#,#0");
        }

    }
}
