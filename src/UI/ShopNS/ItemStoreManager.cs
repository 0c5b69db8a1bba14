using Manager;
using Profile;
using Support.ItemNS.Enum;
using Support.ItemNS.Manager;
using Support.ItemNS.Manager.Interface;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using UI.ButtonNS;
using UI.ShopNS.Interface;
using UnityEngine;

namespace UI.ShopNS
{
// The shop's gold logic for the selected item: unlock/upgrade, ammo and equip requests go out to
// ProfileManager, a lack of gold opens the coin store, and ReadyView tells ItemViewManager to
// redraw, also after a gold or equip change made elsewhere (an unequip in the equipped list).
// Runs before the item tiles so a purchase is booked before they redraw.
[DefaultExecutionOrder(-50)]
public class ItemStoreManager : MonoBehaviour, IItemStore
{
    public delegate void StoreEvent();
    public static event StoreEvent ReadyView;
    public static event StoreEvent OnBuyGold;

    public delegate void UpgradeRequest(int userItemId, int price);
    public static event UpgradeRequest OnUpgradeUserItem;

    public delegate void EquipRequest(int userItemId);
    public static event EquipRequest OnEquipUserItem;

    public delegate void BuyAmmoRequest(int userItemId, int price, int total);
    public static event BuyAmmoRequest OnBuyAmmoRequested;

    [SerializeField] private ShopButton equipButton;

    public static ItemStoreManager Instance { get; private set; }

    private IUserItemService UserItemService { get { return GameManager.Instance.Profile.UserItem; } }
    private IDataItemService DataItem { get { return GameManager.Instance.Profile.DataItem; } }
    private int Gold { get { return GameManager.Instance.Profile.Model.Gold; } }

    public ItemName Name { get; private set; }
    public UserItemModel UserItem { get; private set; }
    public ItemLevelModel CurrentItemLevel { get; private set; }
    public ItemLevelModel NextItemLevel { get; private set; }
    public DataItemModel ItemModel { get; private set; }

    public int LastUpgradeOrder { get { return DataItem.GetMaxOrderOfItemByName(Name); } }

    // An unowned item can always be unlocked, so only an owned item at its last level is maxed.
    public bool MaxUpgrade { get { return UserItem.Purchased && DataItem.IsLastOrder(Name, UserItem.ItemLevelId); } }

    public bool isAmmoMax { get { return UserItem.Total >= ItemModel.TotalMax; } }

    // Unlocking costs the current level's price, an upgrade the next level's.
    public int GetUpgradeCost()
    {
        return UserItem.Purchased ? NextItemLevel.Price : CurrentItemLevel.Price;
    }

    public bool IsFreeAmmo()
    {
        return DataItem.IsAmmunitionFree(Name);
    }

    public bool CanUpgrade()
    {
        return !MaxUpgrade && Gold >= GetUpgradeCost();
    }

    public bool CanBuyItemAmmo()
    {
        return !IsFreeAmmo() && !isAmmoMax && Gold >= GetAmmoPrice();
    }

    // Ammo bought in one go: a full pack, or what is left below TotalMax.
    private int GetAmmoTotal()
    {
        return Mathf.Min(ItemModel.TotalPerBuy, ItemModel.TotalMax - UserItem.Total);
    }

    // The price ItemViewManager shows: the pack price, pro-rated when less than a pack fits.
    private int GetAmmoPrice()
    {
        int outOfMax = ItemModel.TotalMax - UserItem.Total;
        if (outOfMax < ItemModel.TotalPerBuy)
            return Mathf.RoundToInt((float)ItemModel.Price / ItemModel.TotalPerBuy * outOfMax);
        return ItemModel.Price;
    }

    private void SelectItem(ItemName itemName)
    {
        Name = itemName;
        Refresh();
    }

    private void Refresh()
    {
        UserItem = UserItemService.GetByItemName(Name);
        ItemModel = DataItem.GetDataItemModel(Name);
        CurrentItemLevel = DataItem.GetCurrentItemLevel(Name, UserItem.ItemLevelId);
        NextItemLevel = DataItem.IsLastOrder(Name, UserItem.ItemLevelId) ? null : DataItem.GetNextItemLevel(Name, UserItem.ItemLevelId);

        if (ReadyView != null) ReadyView();
    }

    private void RefreshSelected()
    {
        if (UserItem != null) Refresh();
    }

    private void Upgrade(ItemName itemName)
    {
        SelectItem(itemName);
        // Items sold for real money are bought through PurchaseEquipmentButton, not with gold.
        if (MaxUpgrade || (UserItem.Sold && !UserItem.Purchased)) return;

        if (!CanUpgrade())
        {
            BuyGold();
            return;
        }

        if (OnUpgradeUserItem != null) OnUpgradeUserItem(UserItem.Id, GetUpgradeCost());
        Refresh();
    }

    private void BuyAmmo()
    {
        if (UserItem == null || IsFreeAmmo() || isAmmoMax) return;

        if (!CanBuyItemAmmo())
        {
            BuyGold();
            return;
        }

        if (OnBuyAmmoRequested != null) OnBuyAmmoRequested(UserItem.Id, GetAmmoPrice(), GetAmmoTotal());
        Refresh();
    }

    private void Equip()
    {
        if (UserItem == null || !UserItem.Purchased || UserItem.Equiped) return;

        if (OnEquipUserItem != null) OnEquipUserItem(UserItem.Id);
    }

    private void BuyGold()
    {
        if (OnBuyGold != null) OnBuyGold();
    }

    private void Awake()
    {
        Instance = this;
    }

    private void OnDestroy()
    {
        if (Instance == this) Instance = null;
    }

    private void OnEnable()
    {
        ItemView.ShowItemDetails += SelectItem;
        BuyItem.onPressed += Upgrade;
        BuyAmmoButton.OnBuyAmmo += BuyAmmo;
        ProfileManager.OnMoneyChanges += RefreshSelected;
        EquipedItemManager.OnEquipItemReady += RefreshSelected;
        if (equipButton != null) equipButton.OnPressed += Equip;
    }

    private void OnDisable()
    {
        ItemView.ShowItemDetails -= SelectItem;
        BuyItem.onPressed -= Upgrade;
        BuyAmmoButton.OnBuyAmmo -= BuyAmmo;
        ProfileManager.OnMoneyChanges -= RefreshSelected;
        EquipedItemManager.OnEquipItemReady -= RefreshSelected;
        if (equipButton != null) equipButton.OnPressed -= Equip;
    }
}
}
