/*
 * Keeps a single app-wide instance, and a second copy destroys its GameObject in Awake. The count
 * is read from the saved profile in Start. After that it changes only through AddPotion, which
 * raises OnPotionChage after every change. While enabled, the use button, gifts, purchases and
 * profile resets drive it. A use with no potions left only raises OnOfferPotionInApp.
 */
using InApp;
using Manager;
using Profile;
using Support.CollectableNS;
using UI.ButtonNS;
using UnityEngine;

namespace Support.PotionNS
{
    // Counts the player's potions and spends one to continue a lost level or to refill energy.
    // With no potion left it offers the in-app potion pack instead. Lives for the whole app.
    public class PotionManager : MonoBehaviour
    {
        public delegate void PotionDelegate();
        public static event PotionDelegate OnUsePotionToRefill;
        public static event PotionDelegate OnUsePotionToContinuePlay;
        public static event PotionDelegate OnOfferPotionInApp;

        public delegate void PotionChangeDelegate(int totalPotion);
        public static event PotionChangeDelegate OnPotionChage;

        public static PotionManager Instance { get; private set; }

        public int TotalPotion { get; private set; }

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
            }
            else if (Instance != this)
            {
                Destroy(gameObject);
                // Returning here skips DontDestroyOnLoad for the copy that is being destroyed.
                return;
            }

            DontDestroyOnLoad(gameObject);
        }

        private void Start()
        {
            LoadPotion();
        }

        private void LoadPotion()
        {
            // Needs GameManager.Instance and its profile to be ready by Start.
            TotalPotion = GameManager.Instance.Profile.Model.Potion;
            // Also runs on a profile reset, so that the potion views follow.
            AddPotion(0);
        }

        private void OnEnable()
        {
            PotionUseButton.OnPotionUse += UsePotion;
            PotionGift.OnGiftPotionReceived += AddPotion;
            InAppManager.OnPurchasePotion += AddPotion;
            ProfileDatabase.OnResetProfile += LoadPotion;
        }

        private void OnDisable()
        {
            PotionUseButton.OnPotionUse -= UsePotion;
            PotionGift.OnGiftPotionReceived -= AddPotion;
            InAppManager.OnPurchasePotion -= AddPotion;
            ProfileDatabase.OnResetProfile -= LoadPotion;
        }

        private void UsePotion(PotionUse potionUse)
        {
            if (TotalPotion <= 0)
            {
                if (OnOfferPotionInApp != null)
                {
                    OnOfferPotionInApp();
                }
                return;
            }

            AddPotion(-1);
            // Any value other than ContinuePlaying counts as a refill.
            PotionDelegate use = potionUse == PotionUse.ContinuePlaying ? OnUsePotionToContinuePlay : OnUsePotionToRefill;
            if (use != null)
            {
                use();
            }
        }

        private void AddPotion(int total)
        {
            // Adds a signed amount: gifts and purchases add, UsePotion passes -1 only when the
            // count is above zero, and 0 just announces the current count again.
            TotalPotion += total;
            if (OnPotionChage != null)
            {
                OnPotionChage(TotalPotion);
            }
        }
    }
}
