/*
 * Holds a list of user items with no repeated Id: UseItem adds one, SetUsedItem adds many, and
 * Reset replaces the whole list.
 */
using System.Linq;
using System.Collections.Generic;
using Support.ItemNS.Model;

namespace Support.ItemNS.Manager
{
    // Keeps the purchased items that are used by themselves in a level (Wall, Spike, ...).
    public class ItemAutoUsesManager : IItemAutoUseManager, IItemAutoUseService
    {
        private List<UserItemModel> usedItems = new List<UserItemModel>();

        public IItemAutoUseService ItemAutoUseService { get { return this; } }

        /// <summary>
        /// Returns a copy, so callers cannot change the list through it.
        /// </summary>
        public UserItemModel[] UsedItem { get { return usedItems.ToArray(); } }

        public void UseItem(UserItemModel userItem)
        {
            // The first item with a given Id is kept, and a later item with the same Id is
            // ignored.
            if (!usedItems.Any(u => u.Id == userItem.Id))
                usedItems.Add(userItem);
        }

        public void Reset(UserItemModel[] userItems)
        {
            usedItems.Clear();
            SetUsedItem(userItems);
        }

        public void SetUsedItem(UserItemModel[] userItems)
        {
            for (int i = 0; i < userItems.Length; i++)
                UseItem(userItems[i]);
        }
    }
}
