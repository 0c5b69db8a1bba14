/*
 * Built once from the level and extra tables; every lookup after that goes through DataItem, keyed
 * by ItemName. Level queries depend on the sorted level arrays: the first and last levels are
 * positional, and the next level is a scan upward from the lowest ItemLevelId. Looking up an
 * ItemName that was never added throws KeyNotFoundException.
 */
using System.Linq;
using System.Collections.Generic;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using Support.ItemNS.Manager.Interface;
using Utility;

namespace Support.ItemNS.Manager
{
    // Joins the extra data and the levels of each item by name. Levels are ordered by
    // ItemLevelId, which is their upgrade order.
    public class DataItemService : IDataItemService
    {
        public IDictionary<ItemName, DataItemModel> DataItem { get; private set; }

        public DataItemService(IItemLevelData itemLevel, IItemExtraData itemExtra)
        {
            DataItem = new Dictionary<ItemName, DataItemModel>();
            foreach (var extra in itemExtra.ItemExtra)
            {
                ItemName name;
                // Names without an ItemName, such as Scud, are left out.
                if (!ItemEnumHelper.itemName.TryGetValue(extra.Key, out name))
                    continue;

                ItemLevelModel[] levels;
                // An item with extra data but no levels still gets an entry with an empty array.
                // For such an item the first and last levels are null, and GetMaxOrderOfItemByName
                // throws NullReferenceException.
                if (!itemLevel.ItemLevels.TryGetValue(extra.Key, out levels))
                    levels = new ItemLevelModel[0];

                // Add throws ArgumentException if two extra entries map to the same ItemName.
                DataItem.Add(name, new DataItemModel(name, extra.Value, levels.OrderBy(l => l.ItemLevelId).ToArray()));
            }
        }

        public DataItemModel GetDataItemModel(ItemName itemName)
        {
            return DataItem[itemName];
        }

        public ItemType GetItemType(ItemName itemName)
        {
            return DataItem[itemName].Type;
        }

        public ItemLevelModel[] GetAllItemLevelByItemName(ItemName itemName)
        {
            return DataItem[itemName].ItemLevels;
        }

        public ItemLevelModel[] GetUsedItemLevel(UserItemModel[] userItems)
        {
            // UserItemModel.Id is cast straight to ItemName, so the ids must match the enum
            // values. An ItemLevelId with no matching level gives a null element.
            return userItems.Select(u => GetCurrentItemLevel((ItemName)u.Id, u.ItemLevelId)).ToArray();
        }

        public ItemLevelModel GetCurrentItemLevel(ItemName name, int currentItemLevelId)
        {
            return GetAllItemLevelByItemName(name).FirstOrDefault(l => l.ItemLevelId == currentItemLevelId);
        }

        // Null when the current level is the last one.
        public ItemLevelModel GetNextItemLevel(ItemName itemName, int currentItemLevelId)
        {
            // Because the levels are sorted, the first greater id is the next one even when there
            // are gaps: with ids 1, 2 and 5 and a current id of 2, the result is 5.
            return GetAllItemLevelByItemName(itemName).FirstOrDefault(l => l.ItemLevelId > currentItemLevelId);
        }

        public ItemLevelModel GetFirstItemLevelByItemName(ItemName name)
        {
            return GetAllItemLevelByItemName(name).FirstOrDefault();
        }

        public ItemLevelModel GetLastItemLevelByItemName(ItemName name)
        {
            return GetAllItemLevelByItemName(name).LastOrDefault();
        }

        public int GetMaxOrderOfItemByName(ItemName itemName)
        {
            return GetLastItemLevelByItemName(itemName).ItemLevelId;
        }

        public bool IsLastOrder(ItemName itemName, int currentItemLevelId)
        {
            // Uses >=, so an id above the last level also counts as the last.
            return currentItemLevelId >= GetMaxOrderOfItemByName(itemName);
        }

        public bool IsAmmunitionFree(ItemName itemName)
        {
            return DataItem[itemName].AmmunitionFree;
        }
    }
}
