/*
 * Shop view of one item: its user, current, next and data models, name, upgrade cost and check,
 * free-ammo and ammo purchase checks, max flags, and last upgrade order.
 */
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using Support.ItemNS.Enum;

namespace UI.ShopNS.Interface {
    public interface IItemStore {
        int GetUpgradeCost();

        bool IsFreeAmmo();

        bool CanBuyItemAmmo();

        bool CanUpgrade();

        UserItemModel UserItem { get; }

        ItemLevelModel CurrentItemLevel { get; }

        ItemLevelModel NextItemLevel { get; }

        DataItemModel ItemModel { get; }

        ItemName Name { get; }

        bool MaxUpgrade { get; }

        bool isAmmoMax { get; }

        int LastUpgradeOrder { get; }
    }
}
