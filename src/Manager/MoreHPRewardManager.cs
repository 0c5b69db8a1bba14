/*
 * Keeps a saved count of earned extra-HP rewards. Each finished MoreHPRewardVideo adds one and
 * each level reported by LevelManager spends one. Every change is written to PlayerPrefs and
 * broadcast through OnUpdateMoreHP. The first instance becomes Instance and persists across scene
 * loads.
 */
using UnityEngine;
using Utility;
using Ads;
using InPlay.Manager;

namespace Manager
{
    public class MoreHPRewardManager : MonoBehaviour
    {
        private int moreHP;
        
        private void Awake()
        {
            // Only the first instance loads the stored count and sends the initial update.
            if (Instance == null) {
                Instance = this;
                Setup();
            }
            else if(Instance != this) {
                Destroy(this.gameObject);
            }
            DontDestroyOnLoad(this.gameObject);
        }

        /// <summary>
        /// Any positive count yields the same single ConstantData.HpReward bonus. For example, a
        /// count of 3 or of 1 returns HpReward, and 0 returns 0.
        /// </summary>
        public int GetGateHP() {
            if (moreHP > 0)
                return ConstantData.HpReward;
            else
                return 0;
        }

        public static MoreHPRewardManager Instance { get; private set; }
        
        public int MoreHP {
            get {
                return moreHP;
            }
        }

        public delegate void Reporter(int moreHp);
        public static event Reporter OnUpdateMoreHP;

        private void Setup()
        {
            // A missing key is created with 0. Listeners that subscribe after this Awake miss the
            // initial broadcast from UpdateMoreHP.
            if (PlayerPrefs.HasKey(PlayerPrefsKey.MoreGift))
                moreHP = PlayerPrefs.GetInt(PlayerPrefsKey.MoreGift);
            else {
                moreHP = 0;
                PlayerPrefs.SetInt(PlayerPrefsKey.MoreGift, moreHP);
            }
            UpdateMoreHP();
        }

        private void UpdateMoreHP()
        {
            if (!ReferenceEquals(OnUpdateMoreHP, null))
                OnUpdateMoreHP(moreHP);
        }

        private void AddMoreHP()
        {
            moreHP++;
            PlayerPrefs.SetInt(PlayerPrefsKey.MoreGift, moreHP);
            UpdateMoreHP();
        }

        private void DecreaseMoreHP()
        {
            // At zero the call returns early, so the count never goes negative and no save or
            // event happens.
            if (moreHP <= 0)
                return;
            moreHP--;
            PlayerPrefs.SetInt(PlayerPrefsKey.MoreGift, moreHP);
            UpdateMoreHP();
        }
        
        private void OnEnable()
        {
            MoreHPRewardVideo.OnFinished += AddMoreHP;
            LevelManager.OnLevelPlayed    += DecreaseMoreHP;
        }

        private void OnDisable()
        {
            MoreHPRewardVideo.OnFinished -= AddMoreHP;
            LevelManager.OnLevelPlayed    -= DecreaseMoreHP;
        }
    }
}
