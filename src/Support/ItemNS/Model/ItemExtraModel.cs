using System;
using Support.ItemNS.Enum;

namespace Support.ItemNS.Model
{
    // Shop data of one item, from Data/Offline/ItemExtraOffline; Type is set from ItemEnumHelper.
    [Serializable]
    public class ItemExtraModel
    {
        public string Name;
        public ItemType Type;
        public int Price;
        public int TotalPerBuy;
        public int TotalMax;
        public bool AmmunitionFree;
    }

    [Serializable]
    public class ItemExtraRoot
    {
        public ItemExtraModel[] ItemsExtra;
    }
}
