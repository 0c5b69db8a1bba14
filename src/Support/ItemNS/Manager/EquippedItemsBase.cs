using Support.ItemNS.Model;

namespace Support.ItemNS.Manager
{
    // A fixed number of equip slots, filled from the first; empty slots are null. When every slot
    // is taken, Add puts the new item in the slot that the subclass picks and unequips the item
    // that held it through OnUnEquipUserItem.
    public abstract class EquippedItemsBase
    {
        public delegate void UnEquipUserItem(int userItemId);
        public static event UnEquipUserItem OnUnEquipUserItem;

        protected UserItemModel[] items;

        public UserItemModel[] Items { get { return items; } }

        protected EquippedItemsBase(int max)
        {
            items = new UserItemModel[max];
        }

        public void Add(UserItemModel userItem)
        {
            if (IndexOf(userItem.Id) >= 0)
                return;

            int slot = IndexOf(null);
            if (slot < 0)
                slot = GetSlotToReplace();
            if (slot < 0)
                return;

            UserItemModel replaced = items[slot];
            items[slot] = userItem;

            if (replaced != null && OnUnEquipUserItem != null)
                OnUnEquipUserItem(replaced.Id);
        }

        // The items after the removed one move up a slot, so the slots stay filled from the first.
        public void Remove(UserItemModel userItem)
        {
            int index = IndexOf(userItem.Id);
            if (index < 0)
                return;

            for (int i = index; i < items.Length - 1; i++)
                items[i] = items[i + 1];
            items[items.Length - 1] = null;
        }

        // Index of the slot to give to a new item when all slots are full; -1 refuses the item.
        protected abstract int GetSlotToReplace();

        protected int IndexOf(int? userItemId)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (userItemId == null ? items[i] == null : items[i] != null && items[i].Id == userItemId)
                    return i;
            }
            return -1;
        }
    }

    // Weapons: the newest weapon replaces the last one that is not a default weapon, which can
    // never be unequipped.
    public class EquippedWeaponItem : EquippedItemsBase
    {
        public EquippedWeaponItem(int max) : base(max) { }

        protected override int GetSlotToReplace()
        {
            for (int i = items.Length - 1; i >= 0; i--)
            {
                if (!items[i].Default)
                    return i;
            }
            return -1;
        }
    }

    // Explosives, defences, specials: the oldest item leaves, the others move up and the new item
    // takes the last slot.
    public class EquippedNonWeaponItem : EquippedItemsBase
    {
        public EquippedNonWeaponItem(int max) : base(max) { }

        protected override int GetSlotToReplace()
        {
            if (items.Length == 0)
                return -1;

            UserItemModel oldest = items[0];
            Remove(oldest);
            items[items.Length - 1] = oldest;
            return items.Length - 1;
        }
    }
}
