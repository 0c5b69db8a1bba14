using System;

namespace Support.ItemNS.Model
{
    // The player's own state of one item; kept in the profile file and loaded from Data/UserItem.
    [Serializable]
    public class UserItemModel
    {
        public int Id;
        public string Name;
        public int ItemLevelId;
        public int Total;
        public bool Purchased;
        public bool Equiped;
        public bool AutoUseItem;
        public bool Default;
        public bool Sold;
        public string UnlockedItemInLevel;
    }

    [Serializable]
    public class UserItemRoot
    {
        public UserItemModel[] UserItems;
    }
}
