/*
 * Shows the equipped items of the chosen type in a row of panels. The list is reloaded from the
 * profile on Start, whenever ShopInventorySelection reports a new type, and whenever
 * EquipedItemManager reports equipped items ready. Each reload hides every panel, then shows one
 * panel per entry in the returned array and initialises its EquippedItemView, hiding the inner
 * content for empty entries.
 */
using UnityEngine;
using Support.ItemNS.Manager;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;

namespace UI.ShopNS
{
    public class EquipedItemListView : MonoBehaviour
    {
        [SerializeField]
        private RectTransform[] EquipItemPanel;
        
        private UserItemModel[] userItems;
        /// <summary>
        /// Starts at the enum's default value, which is the type Start loads until a selection
        /// arrives.
        /// </summary>
        private ItemType currentItemType;

        #region MonoBehaviour

        private void OnEnable()
        {
            ShopInventorySelection.OnSelectInventory += OnSelectEquipedItem;
            EquipedItemManager.OnEquipItemReady += SetUserItemModels;
        }

        private void OnDisable()
        {
            ShopInventorySelection.OnSelectInventory -= OnSelectEquipedItem;
            EquipedItemManager.OnEquipItemReady -= SetUserItemModels;
        }
        private void Start()
        {
            Initialize();
        }

        #endregion
        #region Functions
        private void Initialize()
        {
            userItems = Manager.GameManager.Instance.Profile.EquipedItem.GetEquipedItemsByType(currentItemType);
            SetUpView();
        }

        #endregion
        #region Receiver
        /// <summary>
        /// Stores the type before reloading, because Initialize reads currentItemType.
        /// </summary>
        private void OnSelectEquipedItem(ItemType type)
        {
            this.currentItemType = type;
            SetUserItemModels();
        }

        private void SetUserItemModels()
        {
            Initialize();
        }

        #endregion

        #region private Functions

        /// <summary>
        /// Hides all panels first, so panels past the new list length disappear. EquipItemPanel
        /// needs at least as many panels as the returned array has entries.
        /// </summary>
        private void SetUpView()
        {
            for (int i = 0; i < EquipItemPanel.Length; i++)
            {
                EquipItemPanel[i].gameObject.SetActive(false); 
            }

            for (int i = 0; i < userItems.Length; i++)
            {
                EquipItemPanel[i].gameObject.SetActive(true);
                SetUpEquipItemPanel(i);
            }
        }

        /// <summary>
        /// A null entry keeps the panel visible but hides its first child, leaving an empty slot.
        /// </summary>
        private void SetUpEquipItemPanel(int index)
        {
            if (object.ReferenceEquals(userItems[index], null))
            {
                EquipItemPanel[index].GetChild(0).gameObject.SetActive(false);
                return;
            }

            // The content is shown first, so that Init finds the ammo text inside it.
            EquipItemPanel[index].GetChild(0).gameObject.SetActive(true);
            EquipItemPanel[index].GetComponent<EquippedItemView>().Init(userItems[index], currentItemType);
        }

        private void View(UserItemModel[] userItems)
        {
            for (int i = 0; i < userItems.Length; i++)
            {
                if (!object.ReferenceEquals(userItems[i], null))
                {
                    View(i, userItems[i]);
                }
            }
        }

        private void View(int index, UserItemModel userItem)
        {
            ItemLevelModel itemLevel = Manager.GameManager.Instance.Profile.DataItem.GetCurrentItemLevel((ItemName)userItem.Id, userItem.ItemLevelId);
            string itemName = userItem.Name;
        }
        #endregion
    }
}
