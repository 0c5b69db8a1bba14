/*
 * Gathers an item's name, the shop fields copied from its ItemExtraModel and its level rows into
 * one object.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model.RowData;

namespace Support.ItemNS.Model
{
    // One item's extra data joined with its levels. Price is the price of TotalPerBuy ammo.
    public class DataItemModel
    {
        public ItemName Name;
        public ItemType Type;
        public int Price;
        public int TotalPerBuy;
        public int TotalMax;
        public bool AmmunitionFree;
        public ItemLevelModel[] ItemLevels;

        public DataItemModel(ItemName name, ItemExtraModel extra, ItemLevelModel[] itemLevels)
        {
            // Name comes from the argument, not from the string Name in extra.
            Name = name;
            Type = extra.Type;
            Price = extra.Price;
            TotalPerBuy = extra.TotalPerBuy;
            TotalMax = extra.TotalMax;
            AmmunitionFree = extra.AmmunitionFree;
            // The array is kept by reference, not copied, so later edits to it show here.
            ItemLevels = itemLevels;
        }
    }
}
