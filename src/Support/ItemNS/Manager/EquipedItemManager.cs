/*
 * Tracks which user items are equipped, split by ItemType into four slot containers built with
 * capacities of 3 weapons, 4 explosives, 2 defense and 0 special. An item's type is found by
 * casting its Id to ItemName and asking the data service. The dictionary and the four properties
 * point at the same containers, and InitEquipedItems replaces both together, so either view sees
 * the same items. EquipUserItemChanges and ResetEqupedUserItems raise the static OnEquipItemReady
 * event after changing slots, while SetEquipedUserItems adds to the current slots without raising
 * it.
 */
using System.Collections.Generic;
using Support.ItemNS.Enum;
using Support.ItemNS.Manager.Interface;
using Support.ItemNS.Model;
namespace Support.ItemNS.Manager
{
    public class EquipedItemManager : IEquipedItemService, IEquipedItemManager
    {
        #region CONSTANT
        private const int maxEquippedWeapon = 3;
        private const int maxEquippedExplosive = 4;
        private const int maxEquippedDefense = 2;
        private const int maxEquippedSpecial = 0;
        #endregion

        #region DATA FIELD

        private Dictionary<ItemType, EquippedItemsBase> equipedItems;
        private IDataItemService dataItem;

        #endregion

        public delegate void EquipItem();
        /// <summary>
        /// Static, so subscribers hear changes from every manager instance.
        /// </summary>
        public static event EquipItem OnEquipItemReady;


        private void OnEquipItemReadyReport()
        {
            if (OnEquipItemReady != null)
            {
                OnEquipItemReady();
            }
        }

        #region PROPERTY

        private EquippedItemsBase weapon { get; set; }

        private EquippedItemsBase explosive { get; set; }

        private EquippedItemsBase defense { get; set; }

        private EquippedItemsBase special { get; set; }

        #endregion

        #region CTOR
        public EquipedItemManager(IDataItemService dataItem)
        {
            this.dataItem = dataItem;
            InitEquipedItems();

        }

        #endregion

        private void InitEquipedItems()
        {
            weapon = new EquippedWeaponItem(maxEquippedWeapon);
            explosive = new EquippedNonWeaponItem(maxEquippedExplosive);
            defense = new EquippedNonWeaponItem(maxEquippedDefense);
            special = new EquippedNonWeaponItem(maxEquippedSpecial);

            // Only these four types are keys; equipping or looking up any other ItemType throws
            // KeyNotFoundException from the indexer.
            equipedItems = new Dictionary<ItemType, EquippedItemsBase>();
            equipedItems.Add(ItemType.Weapon, weapon);
            equipedItems.Add(ItemType.Explosive, explosive);
            equipedItems.Add(ItemType.Defense, defense);
            equipedItems.Add(ItemType.Special, special);
        }

        private void SetEquipedItems(UserItemModel[] equipedUserItems)
        {
            for (int i = 0; i < equipedUserItems.Length; i++)
            {
                UserItemModel item = equipedUserItems[i];
                Equip(item, GetItemType(item.Id));
            }
        }


        private ItemType GetItemType(int id)
        {
            return dataItem.GetItemType((ItemName)id);
        }



        private void OnEquipChanges(UserItemModel userItem)
        {
            // Equiped decides the direction: true adds the item to its type's container and false
            // removes it; the event is raised in both cases.
            if (userItem.Equiped == true)
            {
                Equip(userItem, GetItemType(userItem.Id));
            }
            else
            {
                UnEquip(userItem, GetItemType(userItem.Id));
            }

            OnEquipItemReadyReport();
        }

        private void Equip(UserItemModel userItem, ItemType type)
        {
            // The limits set in InitEquipedItems are passed to the containers; this method adds
            // without checking them itself.
            equipedItems[type].Add(userItem);
        }


        private void UnEquip(UserItemModel userItem, ItemType type)
        {
            equipedItems[type].Remove(userItem);
        }

        #region IEquiped
        public UserItemModel[] Weapons { get { return weapon.Items; } }

        public UserItemModel[] Explosives { get { return explosive.Items; } }

        public UserItemModel[] Defenses { get { return defense.Items; } }

        public UserItemModel[] Special { get { return special.Items; } }

        public UserItemModel[] GetEquipedItemsByType(ItemType type)
        {
            return equipedItems[type].Items;
        }
        #endregion

        #region IEquipService Impl
        public IEquipedItemService EquipedItemService { get { return this; } }

        public void EquipUserItemChanges(UserItemModel userItemModel)
        {
            OnEquipChanges(userItemModel);
        }

        public void SetEquipedUserItems(UserItemModel[] equipedUserItem)
        {
            for (int i = 0; i < equipedUserItem.Length; i++)
            {
                var item = equipedUserItem[i];
                Equip(item, GetItemType(item.Id));
            }
        }

        public void ResetEqupedUserItems(UserItemModel[] equipedUserItem)
        {
            // Rebuilding first discards everything equipped before, so the given array replaces
            // the previous state rather than adding to it.
            InitEquipedItems();
            SetEquipedItems(equipedUserItem);
            OnEquipItemReadyReport();
        }
        #endregion
    }
}
