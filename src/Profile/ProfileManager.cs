/*
 * Keeps the player's saved profile and routes game events into it. A single lazily created
 * instance builds the item data, the user item manager, the stage manager and the database. It
 * then subscribes private handlers to static events from shop, gift, in-app, ad, level, timer,
 * potion, energy and ammo code. Gold, potion and energy changes are synced to the database as they
 * happen. Item and stage state is copied in only when a save request or scene load runs
 * saveProfile.
 */
using UnityEngine;
using Profile.Interface;
using Manager;
using InPlay;
using InPlay.Manager;
using Support.ItemNS.Manager;
using StageNS.Manager;
using StageNS.Manager.Interface;
using Storage;
using Support.CollectableNS;
using Support.ItemNS.Manager.Interface;
using Support.Energy;
using Support;
using Support.WeaponNS.AmmoNS;
using UI.HUD;
using UI.ShopNS;
using UI.RackItemNS.Explosive;
using InApp;

namespace Profile
{
    public class ProfileManager
    {

        /// <summary>
        /// Raised after every gold change made through AddGold, including upgrades and ammo
        /// purchases that subtract gold.
        /// </summary>
        public static event MoneyChanges OnMoneyChanges;
        public delegate void MoneyChanges();

        private const string profileName = "ProfileEFZ";
        private static ProfileManager instance = null;
        /// <summary>
        /// Dependencies are built in order: level and extra data feed DataItemService, the user
        /// item manager needs that service, and the database takes both managers. EnableEvent runs
        /// last because it binds delegates to the database and stage manager instances.
        /// </summary>
        public ProfileManager()
        {
            ItemExtra = new ItemExtraData();
            ItemLevel = new ItemLevelData();
            DataItem = new DataItemService(ItemLevel,ItemExtra);
            userItemManager = new UserItemManager(DataItem);            
            stageProfileManager = new StageProfileManager();
            database = new ProfileDatabase(profileName, userItemManager, stageProfileManager);

            EnableEvent();
        }

        #region Public Properties

        public ProfileModel Model
        {
            get { return database.Model; }
        }

        public IStageService Stage
        {
            get { return stageProfileManager.StageService; }
        }

        public IUserItemService UserItem
        {
            get { return userItemManager.UserItemService; }
        }

        public IDataItemService DataItem { get; private set; }

        public IItemAutoUseService UseItem
        {
            get { return userItemManager.UsedItems; }
        }

        public IEquipedItemService EquipedItem
        {
            get { return userItemManager.EquipedItems; }
        }

        #endregion

        #region Protected Properties

        private IStageManager stageProfileManager { get; set; }

        private IProfileDatabase database { get; set; }

        private IUserItemManager userItemManager { get; set; }

        private IItemLevelData ItemLevel { get; set; }

        private IItemExtraData ItemExtra { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Created on first access, and every subscription happens in the constructor, so no
        /// handler is live until something reads Instance.
        /// </summary>
        public static ProfileManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new ProfileManager();

                return instance;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Several events share one handler: both equip and unequip events call
        /// OnEquipUserItemChanged, which passes the id to Equip, and six separate gold sources call
        /// AddGold.
        /// </summary>
        private void EnableEvent()
        {
            GameManager.SaveProfileRequest += saveProfile;
            SceneManagerFU.OnLoadScene += saveProfile;
            UI.ResetButton.ResetProfileRequest += database.Reset;

            //In App
            InAppManager.OnPurchaseEquipment += UnlockUserItem;
            InAppManager.OnGiveBonus += AddGold;

            GiftItem.OnUnlockItem += UnlockUserItem;
            GiftItem.OnAddTotalItem += AddTotalUserItem;
            GiftItem.OnEquippedItemChanged += OnEquipUserItemChanged;

            ItemStoreManager.OnUpgradeUserItem += UpgradeUserItem;
            ItemStoreManager.OnEquipUserItem += OnEquipUserItemChanged;

            EquippedItemsBase.OnUnEquipUserItem += OnEquipUserItemChanged;
            EquippedItemView.OnUnEquipUserItem += OnEquipUserItemChanged;

            ItemStoreManager.OnBuyAmmoRequested += IncreaseUserItemTotal;

            ExplosiveUI.OnDecreaseTotalExplosive += DecreaseUserItemTotal;
            
            LevelManager.OnUnlockNextLevel += stageProfileManager.UnlockNextLevel;
            LevelManager.OnPlayLevel += stageProfileManager.PlayLevel;
            TimerManager.OnSaveTime += stageProfileManager.SetTime;
            InAppManager.OnPurchaseCoin += AddGold;
            GoldCounter.OnSaveGold += AddGold;

            AddGoldTest.OnAddGold+=AddGold;
            Ads.RewardedVideo.OnGiveReward+=AddGold;

            Support.PotionNS.PotionManager.OnPotionChage += database.SyncPotion;
            EnergyManager.OnSetEnergy += database.SyncEnergy;
            Support.WeaponNS.AmmoNS.CurrentAmmoManager.OnChangeAmmo += SetChangeAmmo;

            UI.Facebook.SharingUIBase.OnGiveReward+=AddGold;
        }


        /// <summary>
        /// The weapon name's enum value serves as the user item id, and the stored total combines
        /// reserve and loaded ammo: 20 in reserve plus 5 left gives 25.
        /// </summary>
        private void SetChangeAmmo(AmmoModel mAmmoModel)
        {
            userItemManager.SetTotal((int)mAmmoModel.weaponName, mAmmoModel.TotalAmmo+mAmmoModel.ammoLeft);
        }

        /// <summary>
        /// Item and stage state stays in the managers until this point. Syncing both before Save
        /// makes the written profile match them.
        /// </summary>
        private void saveProfile()
        {
            database.SyncItem(userItemManager.Models);
            database.SyncStage(stageProfileManager.ProfileStageModel);
            database.Save();
        }

        /// <summary>
        /// Negative amounts spend gold: with 100 gold, an upgrade costing 30 calls AddGold(-30) and
        /// stores 70. The new total is written through SyncGold before listeners are notified.
        /// </summary>
        private void AddGold(int goldToBeAdded)
        {
            int totalGold = Model.Gold + goldToBeAdded;
            
            database.SyncGold(totalGold);

            if (OnMoneyChanges != null)
                OnMoneyChanges();
        }

        private void UnlockUserItem(int userItemId)
        {
            userItemManager.UnLock(userItemId);
        }

        /// <summary>
        /// The upgrade is applied first, then the price is charged through AddGold so
        /// OnMoneyChanges fires.
        /// </summary>
        private void UpgradeUserItem(int userItemId, int priceToUpdate)
        {
            userItemManager.Upgrade(userItemId);
            AddGold(-priceToUpdate);
        }

        private void OnEquipUserItemChanged(int userItemId)
        {
           userItemManager.Equip(userItemId);
        }

        /// <summary>
        /// Adds the bought quantity and charges its price together: a total of 10 at price 50 adds
        /// 10 items and removes 50 gold.
        /// </summary>
        private void IncreaseUserItemTotal(int userItemId, int price, int total)
        {
            AddTotalUserItem(userItemId, total);
            AddGold(-price);
        }

        /// <summary>
        /// Each explosive used removes one from that item's total.
        /// </summary>
        private void DecreaseUserItemTotal(int userItemId)
        {
            AddTotalUserItem(userItemId, -1);
        }

        private void AddTotalUserItem(int userItemId, int addedValue)
        {
            userItemManager.AddTotal(userItemId, addedValue);
        }

        #endregion Private Methods
    }
}
