/*
 * Item lookup contract: user items by name or equipped state, item levels by ID and their next
 * level, item type, name and price by item ID, and an item's last order; Init takes the user item
 * array.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;

namespace Support.ItemNS.Interface {
    public interface IGameItemStore {

        UserItemModel GetUserItemByItemName(ItemName name);
        UserItemModel[] GetEquipedUserItem();

        ItemLevelModel GetItemLevelById(int itemLevelId);
        ItemLevelModel GetNextItemLevelById(int itemLevelId);
        ItemType GetItemTypeByItemLevelId(int itemLevelId);
        ItemType GetItemTypeByItemId(int itemId);
        string GetItemNameByItemId(int itemId);
        int GetItemPriceByItemId(int itemdId);

        int GetLastOrderOfItem(int ItemId);

        void Init(UserItemModel[] userItems);
    }
}
