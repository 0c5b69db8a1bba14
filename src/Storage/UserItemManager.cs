/*
 * Keeps the user's items, loaded from a JSON resource into a dictionary keyed by item id, and
 * passes changes to two helper managers: one for equipped items and one for items used
 * automatically. Upgrade unlocks an item that has not been purchased, and moves a purchased one to
 * the next item level taken from the item data service. Edits and total changes raise static
 * events. After Sync or Reset changes the models, the equipped and auto-used sets are rebuilt from
 * them and handed to the helpers.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using Support.ItemNS.Manager;
using Support.ItemNS.Manager.Interface;

using static Utility.HelperPath.Data;

namespace Storage
{
    /// <summary>
    /// User item include EquipItem and UsedItem
    /// </summary>
    public class UserItemManager : IUserItemManager, IUserItemService
    {
        /// <summary>
        /// This event is static, so subscribers hear edits from every UserItemManager instance.
        /// </summary>
        public delegate void EditITem(UserItemModel userItemMode);
        public static event EditITem OnEditItem;

        public delegate void UpdateItemAmmo();
        public static event UpdateItemAmmo OnUpdatedItemAmmo;

        /// <summary>
        /// This is the deserialized root. userItems holds the same model objects, so a change made
        /// through either one is seen by both.
        /// </summary>
        UserItemRoot root;

        IDataItemService dataItem;
        IEquipedItemManager equipedItemManager;
        IItemAutoUseManager mountedItemManager;

        IDictionary<int, UserItemModel> userItems;
        /// <summary>
        /// Holds the incoming model matched in the public Sync loop, which the private Sync(int)
        /// reads.
        /// </summary>
        UserItemModel syncUserItemModel;

        /// <summary>
        /// The null check lets the method run when there are no subscribers.
        /// </summary>
        void OnEditItemReport(int userItemId)
        {
            if (!object.ReferenceEquals(OnEditItem, null))
                OnEditItem.Invoke(userItems[userItemId]);
        }

        void ReportItemAmmo()
        {
            if (!object.ReferenceEquals(OnUpdatedItemAmmo, null))
                OnUpdatedItemAmmo.Invoke();
        }

        /// <summary>
        /// InitUserItem runs before dataItem is stored, because it only reads the JSON resource.
        /// </summary>
        public UserItemManager(IDataItemService dataItem)
        {
            InitUserItem();

            this.dataItem = dataItem;
            equipedItemManager = new EquipedItemManager(dataItem);
            mountedItemManager = new ItemAutoUsesManager();
        }

        void InitUserItem()
        {
            TextAsset json = Resources.Load<TextAsset>(UserItemJson);
            root = JsonUtility.FromJson<UserItemRoot>(json.ToString());
            SetUserItems();
        }

        void SetUserItems()
        {
            userItems = new Dictionary<int, UserItemModel>();
            userItems.Clear();

            // A duplicate item id makes Dictionary.Add throw.
            for (int i = 0; i < root.UserItems.Length; i++)
                userItems.Add(root.UserItems[i].Id, root.UserItems[i]);
        }

        /// <summary>
        /// The item is marked purchased, then either given to the auto-use manager or equipped and
        /// reported to the equipped manager. Its total is set to 0 after either branch.
        /// </summary>
        public void UnLock(int userItemId)
        {
            userItems[userItemId].Purchased = true;
            if (IsAutoUsedItem(userItemId))
                mountedItemManager.UseItem(userItems[userItemId]);
            else
            {
                userItems[userItemId].Equiped = true;
                equipedItemManager.EquipUserItemChanges(userItems[userItemId]);
            }

            userItems[userItemId].Total = 0;
        }

        bool IsAutoUsedItem(int userItemId)
        {
            return userItems[userItemId].AutoUseItem;
        }

        /// <summary>
        /// The next level comes from the item data service, with the item id cast to ItemName. This
        /// means item ids must match ItemName values.
        /// </summary>
        void Upgrade(UserItemModel model)
        {
            int nextItemLevelId = dataItem.GetNextItemLevel((ItemName)model.Id, model.ItemLevelId).ItemLevelId;
            userItems[model.Id].ItemLevelId = nextItemLevelId;
        }

        /// <summary>
        /// Copies every stored field from syncUserItemModel onto the model with this id.
        /// </summary>
        void Sync(int Id)
        {
            userItems[Id].ItemLevelId = syncUserItemModel.ItemLevelId;
            userItems[Id].Total = syncUserItemModel.Total;
            userItems[Id].Equiped = syncUserItemModel.Equiped;
            userItems[Id].AutoUseItem = syncUserItemModel.AutoUseItem;
            userItems[Id].Purchased = syncUserItemModel.Purchased;
            userItems[Id].Default = syncUserItemModel.Default;
        }

        /// <summary>
        /// Returns the purchased items flagged for automatic use. These seed the auto-use manager
        /// after Sync and Reset.
        /// </summary>
        UserItemModel[] GetAutoUsedItem()
        {
            return Models
                    .Where(m => (m.AutoUseItem && m.Purchased == true)).ToArray();
        }

        public IEquipedItemService EquipedItems { get { return equipedItemManager.EquipedItemService; } }
        public IItemAutoUseService UsedItems
        {
            get
            {
                return mountedItemManager.ItemAutoUseService;
            }
        }

        public IUserItemService UserItemService { get { return this; } }

        /// <summary>
        /// Reloading replaces every model object, so afterwards the helper managers are reset with
        /// the new equipped and auto-used sets.
        /// </summary>
        public void Reset()
        {
            InitUserItem();
            equipedItemManager.ResetEqupedUserItems(GetEquipedItems());
            mountedItemManager.Reset(GetAutoUsedItem());
        }

        /// <summary>
        /// Items absent from the array keep their values, and unknown ids are ignored. The helper
        /// managers are updated once, after all the copies.
        /// </summary>
        public void Sync(UserItemModel[] userItems)
        {
            UserItemModel[] currentUserItems = Models;
            for (int i = 0; i < currentUserItems.Length; i++)
            {
                syncUserItemModel = null;
                for (int j = 0; j < userItems.Length; j++)
                {
                    if (userItems[j].Id == currentUserItems[i].Id)
                    {
                        syncUserItemModel = userItems[j];
                        break;
                    }
                }

                if (!object.ReferenceEquals(syncUserItemModel, null))
                    Sync(currentUserItems[i].Id);
            }

            equipedItemManager.SetEquipedUserItems(GetEquipedItems());
            mountedItemManager.SetUsedItem(GetAutoUsedItem());
        }

        /// <summary>
        /// The first upgrade of an unpurchased item unlocks it, and later upgrades raise its item
        /// level. OnEditItem fires in both cases.
        /// </summary>
        public void Upgrade(int userItemId)
        {
            UserItemModel userItem = userItems[userItemId];
            if (userItem.Purchased)
                Upgrade(userItem);
            else
                UnLock(userItemId);

            OnEditItemReport(userItemId);
        }
        
        /// <summary>
        /// For example, a total of 3 with value -1 becomes 2. Both events then fire.
        /// </summary>
        public void AddTotal(int userItemId, int value)
        {
            userItems[userItemId].Total += value;
            OnEditItemReport(userItemId);
            ReportItemAmmo();
        }

        public void SetTotal(int userItemId, int value)
        {
            userItems[userItemId].Total = value;
            OnEditItemReport(userItemId);
            ReportItemAmmo();
        }

        /// <summary>
        /// This toggles the flag through root.UserItems. Because root and userItems share model
        /// objects, userItems[userItemId] already shows the change when the equipped manager
        /// receives it. OnEditItem fires before the manager is told.
        /// </summary>
        public void Equip(int userItemId)
        {
            bool value = userItems[userItemId].Equiped;

            root.UserItems.Where(i => i.Id == userItemId).FirstOrDefault().Equiped = !value;
            OnEditItemReport(userItemId);
            equipedItemManager.EquipUserItemChanges(userItems[userItemId]);
        }

        /// <summary>
        /// Each access builds a new array in dictionary enumeration order.
        /// </summary>
        public UserItemModel[] Models { get { return userItems.Values.ToArray(); } }

        /// <summary>
        /// Matches the model's Name string against the enum name, and returns null when nothing
        /// matches.
        /// </summary>
        public UserItemModel GetByItemName(ItemName name)
        {
           
            ItemLevelModel[] usedItemLevel = dataItem.GetUsedItemLevel(Models);

            return Models
                .Where(u => u.Name == name.ToString()).FirstOrDefault();
        }

        public UserItemModel[] GetEquipedItems()
        {
            return Models
                .Where(ui => ui.Equiped == true).ToArray();
        }

        public UserItemModel[] GetItems()
        {
            return Models.ToArray();
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown id.
        /// </summary>
        public UserItemModel GetUserItemById(int id)
        {
            return userItems[id];
        }
    }
}
