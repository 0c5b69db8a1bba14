using System;

namespace Support.ItemNS.Model.RowData
{
    // One level of one item, from Data/Offline/ItemLevelOffline. ItemLevelId is the level number
    // within the item (its upgrade order); Price is what buying this level costs.
    [Serializable]
    public class ItemLevelModel
    {
        public int ItemLevelId;
        public string Name;
        public int Price;
        public StatsModel Stats;
        public StatsNonWeaponModel StatsNonWeapon;
    }

    [Serializable]
    public class ItemsLevelRoot
    {
        public ItemLevelModel[] ItemsLevel;
    }
}
