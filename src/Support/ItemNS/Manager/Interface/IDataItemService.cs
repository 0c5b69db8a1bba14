/*
 * Read access to static item data keyed by ItemName: the whole DataItemModel dictionary, single
 * models and types, and item levels as all, used, current, next, first or last. Order queries
 * return an item's highest level order and whether a level is the last; IsAmmunitionFree flags
 * items without ammo.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using System.Collections.Generic;

namespace Support.ItemNS.Manager.Interface {
    public interface IDataItemService {
        IDictionary<ItemName, DataItemModel> DataItem { get; }

        DataItemModel GetDataItemModel(ItemName itemName);

        ItemType GetItemType(ItemName itemName);

        ItemLevelModel[] GetAllItemLevelByItemName(ItemName itemName);

        ItemLevelModel[] GetUsedItemLevel(UserItemModel[] userItems);

        ItemLevelModel GetCurrentItemLevel(ItemName name, int currentItemLevelId);

        ItemLevelModel GetNextItemLevel(ItemName itemName, int currentItemLevelId);

        ItemLevelModel GetFirstItemLevelByItemName(ItemName name);

        ItemLevelModel GetLastItemLevelByItemName(ItemName name);

        int GetMaxOrderOfItemByName(ItemName itemName);

        bool IsLastOrder(ItemName itemName, int currentItemLevelId);

        bool IsAmmunitionFree(ItemName itemName);
    }
}
