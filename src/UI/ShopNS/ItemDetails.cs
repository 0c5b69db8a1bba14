/*
 * Fills the shop detail panel with an item's translated name, its star rating and its stat bars
 * each time ItemView raises ShowItemDetails. The item's type is resolved first. The user's record
 * and the item's level data are then packed into a Model. A StatsUIBase view is chosen: the single
 * weapon view, or the per-item non-weapon view built in Awake. That view writes names and fill
 * amounts into the shared ItemStatsUI array, and each view decides which slots it fills. Only the
 * first instance to wake becomes the static Instance and builds the views.
 */
using System.Collections.Generic;
using Support;
using UnityEngine;
using UnityEngine.UI;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using Support.ItemNS.Manager.Interface;
using Support.Language;

namespace UI.ShopNS
{
    public class ItemDetails : MonoBehaviour
    {
        [Header("item Name")]
        [SerializeField]
        Text itemSelectedName;

        [Header("item Rating")]
        [SerializeField]
        Image[] itemRatingImages;

        [Header("Item Abilities")]
        [SerializeField]
        ItemStatsUI[] statsUI;

        [Header("Rating Sprite")]
        [SerializeField]
        Sprite yellowStar;
        [SerializeField]
        Sprite defaultStar;

        /// <summary>
        /// These fields hold the data of the item shown most recently and are overwritten on every
        /// ShowItemDetails event.
        /// </summary>
        DataItemModel dataItem;
        UserItemModel UserItem;

        ItemLevelModel maxItemLevel;
        ItemLevelModel defItemlevel;
        ItemLevelModel currentItemLevel;

        /// <summary>
        /// A new Model is built for each event and handed to the chosen view. The view keeps a
        /// reference to it until the next event.
        /// </summary>
        Model model;

        StatsUIBase currentStatsUI;
        StatsUIBase weaponStatsUI;
        /// <summary>
        /// Keyed by item name. Grenade and AirStrike share a class, as do Molotov and Electric, but
        /// each name gets its own instance. All of them wrap the same statsUI array.
        /// </summary>
        IDictionary<ItemName, StatsUIBase> nonWeaponStatsUI;

        ItemType itemType;
        private static ItemDetails instance = null;


        IUserItemService UserItemService
        {
            get { return Manager.GameManager.Instance.Profile.UserItem;}
        }

        IDataItemService DataItem{
            get { return Manager.GameManager.Instance.Profile.DataItem;}
        }

        public ItemName itemName
        {
            private set;
            get;
        }

        public static ItemDetails Instance
        {
            get { return instance; }
        }


        void Awake()
        {
            // A second instance returns here without building any views, so only the first
            // registered instance has them.
            if (instance != null)
                return;

            instance = this;
            SetStatsUI();
        }

        void OnEnable()
        {
            ItemView.ShowItemDetails += OnShowItemDetails;
        }

        void OnDisable()
        {
            ItemView.ShowItemDetails -= OnShowItemDetails;
        }

        /// <summary>
        /// All views receive the same statsUI array. Any slot a view does not write keeps the name
        /// and fill left by the previously shown item.
        /// </summary>
        void SetStatsUI()
        {
            weaponStatsUI = new WeaponStatsUI(statsUI);
            nonWeaponStatsUI = new Dictionary<ItemName, StatsUIBase>();
            nonWeaponStatsUI.Add(ItemName.Grenade, new BombExplosiveStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.Molotov, new MolotovAndElectricStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.Freeze, new FreezeStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.AirStrike, new BombExplosiveStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.Electric, new MolotovAndElectricStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.AcidRain, new AcidRainStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.PushBack, new PushBackStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.AntiNoisy, new AntiNoisyStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.Wall, new WallStatsUI(statsUI));
            nonWeaponStatsUI.Add(ItemName.Spike, new SpikeStatsUI(statsUI));
        }

        void OnShowItemDetails(ItemName itemName)
        {
            // Must be assigned before Initialize, because GetStatsUIBase is passed this.itemName
            // and the itemType field.
            this.itemName = itemName;
            itemType = GetItemType(itemName);

            Initialize(itemName);
            SetupUIVIew();
        }

        ItemType GetItemType(ItemName itemName){
            // Commando, Hitman and FlameThrower are treated as weapons without asking the data
            // service. Every other name takes its type from DataItem.
            return (itemName == ItemName.Commando || 
                    itemName == ItemName.Hitman || 
                    itemName == ItemName.FlameThrower ) ? ItemType.Weapon: DataItem.GetItemType(itemName);
        }

        void Initialize(ItemName itemName)
        {
            UserItem = UserItemService.GetByItemName(itemName);

            dataItem = DataItem.GetDataItemModel(itemName);
            // The current level is resolved from the level id stored on the user's record, so
            // UserItem must be loaded first.
            currentItemLevel = DataItem.GetCurrentItemLevel(itemName, UserItem.ItemLevelId);
            maxItemLevel = DataItem.GetLastItemLevelByItemName(itemName);
            // The first level serves as the default, the baseline that GetFillAmount compares
            // against.
            defItemlevel = DataItem.GetFirstItemLevelByItemName(itemName);

            model = new Model();
            model.cur = currentItemLevel;
            model.max = maxItemLevel;
            model.def = defItemlevel;
            model.Purchased = UserItem.Purchased;

            currentStatsUI = GetStatsUIBase(this.itemName, itemType);
            currentStatsUI.SetModel(model);

            // Weapon views never read dataItem, so only non-weapon views receive it.
            if (itemType != ItemType.Weapon)
            {
                currentStatsUI.SetDataItem(dataItem);
            }
        }

        StatsUIBase GetStatsUIBase(ItemName name, ItemType type)
        {
            if (type == ItemType.Weapon)
                return weaponStatsUI;

            // A non-weapon type whose name is not among the ten dictionary keys throws
            // KeyNotFoundException.
            return nonWeaponStatsUI[name];
        }

        void SetupUIVIew()
        {
            currentStatsUI.ViewUi();
            SetItemSelectedName(itemName);
            // Every star is reset to the default sprite before the current ones are painted, so a
            // lower-rated item does not keep stars from the previous one. For example, with 5
            // images and a level id of 3, stars 0 to 2 turn yellow and stars 3 to 4 show the
            // default.
            SetItemRating(defaultStar, itemRatingImages.Length);

            // The level id is used directly as the star count, so it must not exceed
            // itemRatingImages.Length.
            int rating = currentItemLevel.ItemLevelId;
            SetItemRating(yellowStar, rating);
        }

        void SetItemRating(Sprite star, int rating)
        {
            // Fills from index 0 upward, and a rating of 0 changes nothing.
            for (int i = 0; i < rating; i++)
                itemRatingImages[i].sprite = star;
        }

        void SetItemSelectedName(ItemName itemName)
        {
            // The enum is first mapped to its key string, and that key is then translated.
            itemSelectedName.text = LanguageManager.Instance.GetTranslatedWord(Utility.ItemEnumHelper.itemNameString[itemName]);
        }
    }

    /// <summary>
    /// Holds one item's current, last (max) and first (def) levels together with its purchase flag,
    /// for use by a stats view.
    /// </summary>
    public class Model
    {
        public ItemLevelModel cur;
        public ItemLevelModel max;
        public ItemLevelModel def;

        public bool Purchased;
    }

    /// <summary>
    /// A stats view that writes into the shared ItemStatsUI array. SetModel must be called before
    /// ViewUi, because the stat getters dereference model.
    /// </summary>
    public abstract class StatsUIBase
    {
        protected Model model { get; private set; }
        protected DataItemModel dataItem { get; private set; }
        protected ItemStatsUI[] statsUI { get; private set; }

        public abstract void ViewUi();

        public StatsUIBase(ItemStatsUI[] statsUI)
        {
            this.statsUI = statsUI;
        }

        public void SetModel(Model model)
        {
            this.model = model;
        }

        public void SetDataItem(DataItemModel model){
            dataItem = model;
        }

        /// <summary>
        /// Returns 0 for an unpurchased item. When max is not above the default, the stat counts as
        /// better when lower, and the result is max/new. For example, max 2 and new 5 give 0.4.
        /// Otherwise the result is new/max; for example, max 10, default 2 and new 5 give 0.5.
        /// </summary>
        protected float GetFillAmount(float maxItemLevel, float defaultItemLevel, float newItemLevel)
        {
            if (!model.Purchased)
                return 0;

            if (maxItemLevel <= defaultItemLevel)
                return GetRatio(maxItemLevel, newItemLevel);

            return GetRatio(newItemLevel, maxItemLevel);
        }

        protected float GetRatio(float a, float b)
        {
            float rasio = a / b;

            // NaN arises only from inputs such as 0/0, and that case reports a full ratio of 1. A
            // nonzero value divided by 0 gives Infinity, which is returned unchanged.
            if (float.IsNaN(rasio))
                return 1.0f;

            return rasio;
        }
    }

    public class WeaponStatsUI : StatsUIBase
    {
        public WeaponStatsUI(ItemStatsUI[] statsUI)
            : base(statsUI)
        { }

        public StatsModel curItemStats
        {
            // Each of these getters reads from the Model last given to SetModel.
            get { return model.cur.Stats; }
        }

        public StatsModel maxItemStats
        {
            get { return model.max.Stats; }
        }

        public StatsModel defItemStats
        {
            get { return model.def.Stats; }
        }

        /// <summary>
        /// The weapon view uses slots 0 to 5, so statsUI needs at least six entries.
        /// </summary>
        const int damageIndex = 0;
        const int fireRateIndex = 1;
        const int reloadRateIndex = 2;
        const int capacityIndex = 3;
        const int accurateIndex = 4;
        const int noisyIndex = 5;

        /// <summary>
        /// Each bar's fill comes from a StatsHelper ratio for the current level only. Damage and
        /// Noisy pass the whole stats object, while the other bars pass a single field.
        /// </summary>
        public override void ViewUi()
        {
            SetDamageStats(damageIndex);
            SetFireRateStats(fireRateIndex);
            SetReloadStats(reloadRateIndex);
            SetCapacityStats(capacityIndex);
            SetAccurateStats(accurateIndex);
            SetNoisyStats(noisyIndex);
        }

        void SetDamageStats(int index)
        {
            // The label is an untranslated English literal.
            statsUI[index].SetName("Damage");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetDamageRasio(curItemStats));
        }

        void SetFireRateStats(int index)
        {
            statsUI[index].SetName("Fire Rate");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetFireRateRasio(curItemStats.FireRate));
        }

        void SetReloadStats(int index)
        {
            statsUI[index].SetName("Reload Rate");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetReloadRateRasio(curItemStats.ReloadRate));
        }

        void SetCapacityStats(int index)
        {
            statsUI[index].SetName("Capacity");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetCapacityRasio(curItemStats.Capacity));
        }

        void SetAccurateStats(int index)
        {
            statsUI[index].SetName("Accurate");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetAccurateRasio(curItemStats.Accurate));
        }

        void SetNoisyStats(int index)
        {
            statsUI[index].SetName("Noisy");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetNoisyRasio(curItemStats));
        }
    }

    /// <summary>
    /// Holds the shared setters for non-weapon stats. Its own ViewUi does nothing, and each
    /// subclass chooses which setters run and in which slots.
    /// </summary>
    public class NonWeaponStatsUIBase : StatsUIBase
    {
        public NonWeaponStatsUIBase(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        protected StatsNonWeaponModel maxItemStats
        {
            get { return model.max.StatsNonWeapon; }
        }

        protected StatsNonWeaponModel defItemStats
        {
            get { return model.def.StatsNonWeapon; }
        }

        protected StatsNonWeaponModel curItemStats{
            get { return model.cur.StatsNonWeapon;}
        }


        public override void ViewUi()
        {
            
        }

        protected void SetDamageStats(int index)
        {
            statsUI[index].SetName("Damage");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetDamageRasio(curItemStats.Damage));
        }

        protected void SetRateStats(int index)
        {
            statsUI[index].SetName("Rate");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetRateRasio(curItemStats.Rate));
        }

        protected void SetRangeStats(int index)
        {
            statsUI[index].SetName("Range");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetRangeRasio(curItemStats.Range));
        }

        protected void SetDurationStats(int index)
        {
            statsUI[index].SetName("Duration");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetDurationRasio(curItemStats.Duration));
        }

        protected void SetNoisyStats(int index)
        {
            statsUI[index].SetName("Noisy");
            // Noisy is cast to float before it is passed to the ratio helper.
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetNoisyRasio((float)curItemStats.Noisy));
        }

        protected void SetHealthStats(int index)
        {
            statsUI[index].SetName("Health");
            statsUI[index].SetFilledAmount(Utility.StatsHelper.Instance.GetHealthRasio(curItemStats.Health));
        }
    }

    public class BombExplosiveStatsUI : NonWeaponStatsUIBase
    {
        public BombExplosiveStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int damageIndex = 0;
        const int rangeIndex = 1;
        const int noisyIndex = 2;

        /// <summary>
        /// Used by both Grenade and AirStrike, and fills three slots.
        /// </summary>
        public override void ViewUi()
        {
            SetDamageStats(damageIndex);
            SetRangeStats(rangeIndex);
            SetNoisyStats(noisyIndex);
        }
    }

    public class MolotovAndElectricStatsUI : NonWeaponStatsUIBase
    {
        public MolotovAndElectricStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int damageIndex = 0;
        const int rateindex = 1;
        const int rangeIndex = 2;
        const int durationIndex = 3;
        const int noisyIndex = 4;

        /// <summary>
        /// Used by both Molotov and Electric, and fills five slots, the most of any non-weapon
        /// view.
        /// </summary>
        public override void ViewUi()
        {
            SetDamageStats(damageIndex);
            SetRateStats(rateindex);
            SetRangeStats(rangeIndex);
            SetDurationStats(durationIndex);
            SetNoisyStats(noisyIndex);
        }
    }

    public class PushBackStatsUI : NonWeaponStatsUIBase
    {
        public PushBackStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int rangeIndex = 0;
        const int durationIndex = 1;
        const int noisyIndex = 2;

        public override void ViewUi()
        {
            SetRangeStats(rangeIndex);
            SetDurationStats(durationIndex);
            SetNoisyStats(noisyIndex);
        }
    }

    public class AcidRainStatsUI : NonWeaponStatsUIBase
    {
        public AcidRainStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int damageIdx = 0;
        const int durationIdx = 1;
        const int noisyIdx = 2;

        public override void ViewUi()
        {
            SetDamageStats(damageIdx);
            SetDurationStats(durationIdx);
            SetNoisyStats(noisyIdx);
        }
    }

    public class AntiNoisyStatsUI : NonWeaponStatsUIBase
    {
        public AntiNoisyStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int durationIndex = 0;
        const int noisyIndex = 1;

        public override void ViewUi()
        {
            // Writes only slot 0; the noisy slot is not filled for this item.
            SetDurationStats(durationIndex);
        }
    }

    public class FreezeStatsUI : NonWeaponStatsUIBase
    {
        public FreezeStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int durationIndex = 0;
        const int rangeIndex = 1;
        const int noisyIndex = 2;

        public override void ViewUi()
        {
            SetDurationStats(durationIndex);
            SetRangeStats(rangeIndex);
            SetNoisyStats(noisyIndex);
        }
    }

    public class SpikeStatsUI : NonWeaponStatsUIBase
    {
        public SpikeStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int damageIndex = 0;
        const int rateIndex = 1;

        public override void ViewUi()
        {
            // Fills only slots 0 and 1, so any slots after them keep values from the previous
            // item.
            SetDamageStats(damageIndex);
            SetRateStats(rateIndex);
        }
    }

    public class WallStatsUI : NonWeaponStatsUIBase
    {
        public WallStatsUI(ItemStatsUI[] statsUIs)
            : base(statsUIs)
        { }

        const int healthIndex = 0;

        public override void ViewUi()
        {
            // Wall shows a single health bar in slot 0.
            SetHealthStats(healthIndex);
        }
    }
}
