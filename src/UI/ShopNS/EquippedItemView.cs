/*
 * Fills one equipped-item panel with the item's sprite, its ammo count unless the item has free
 * ammunition, and a cancel button for items that aren't default. Pressing the cancel button raises
 * OnUnEquipUserItem with the user item Id, and UserItemManager's ammo updates refresh the count.
 * Ammo updates that arrive before Init are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using Support.ItemNS.Enum;
using UI.ShopNS;
using Storage;
using General.Data;


namespace UI.ShopNS
{
    public class EquippedItemView : MonoBehaviour
    {
        #region Delegates
        public delegate void UnEquip(int userItemId);
        public static event UnEquip OnUnEquipUserItem;

        #endregion

        [SerializeField]
        private Button cencelBtn;

        [SerializeField]
        private Image itemImage;

        [SerializeField]
        private ItemUIImage itemUIImage;
        
        [SerializeField]
        private GameObject ammo;

        private UserItemModel userItem;
        
        private ItemLevelModel itemLevel;
        
        private ItemName itemNameEnum;

        private ItemType type;
        
        private string itemName;

        /// <summary>
        /// Default items get no cancel button, so they cannot be unequipped from this panel.
        /// </summary>
        public void Init(UserItemModel userItem, ItemType type)
        {
            this.type = type;
            this.userItem = userItem;
            this.itemLevel = Manager.GameManager.Instance.Profile.DataItem.GetCurrentItemLevel((ItemName)userItem.Id, userItem.ItemLevelId);
            this.itemName = this.userItem.Name;

            cencelBtn.gameObject.SetActive(!userItem.Default);

            SetItemAmmo(this.userItem);

            SetItemImage();
        }

        #region Private Functions
        /// <summary>
        /// Parses the Name string as an ItemName, so Name must match an enum member name exactly,
        /// including case, or Enum.Parse throws.
        /// </summary>
        private void SetItemImage()
        {
            itemNameEnum = (ItemName)System.Enum.Parse(typeof(ItemName), this.itemName);
            itemImage.sprite = itemUIImage.GetSprite(itemNameEnum);
        }

        /// <summary>
        /// Items with free ammunition hide the whole ammo object. Other items show it, with the
        /// Total written into the Text found in its children.
        /// </summary>
        private void SetItemAmmo(UserItemModel userItem)
        {
            bool freeAmmo = Manager.GameManager.Instance.Profile.DataItem.IsAmmunitionFree((ItemName)userItem.Id);

            if (freeAmmo)
            {
                ammo.SetActive(false);
                return;
            }

            ammo.SetActive(true);

            ammo.GetComponentInChildren<Text>().text = userItem.Total.ToString();
            
        }

        private void UnEquipRequest()
        {
            if(!object.ReferenceEquals(OnUnEquipUserItem, null))
            {
                OnUnEquipUserItem(userItem.Id);
            }
        }

        #endregion

        #region Receivers

        /// <summary>
        /// userItem is null until Init, so updates that come earlier are dropped.
        /// </summary>
        private void UpdateItemAmmo()
        {
            if (userItem == null)
            {
                return;
            }
            SetItemAmmo(userItem);
        }

        #endregion Receivers

        /// <summary>
        /// Needs a ShopButton on the cancel button; OnDisable unsubscribes from that same button.
        /// </summary>
        private void OnEnable()
        {
            UserItemManager.OnUpdatedItemAmmo += UpdateItemAmmo;
            this.cencelBtn.GetComponent<ShopButton>().OnPressed += UnEquipRequest;
        }

        private void OnDisable()
        {
            UserItemManager.OnUpdatedItemAmmo -= UpdateItemAmmo;
            this.cencelBtn.GetComponent<ShopButton>().OnPressed -= UnEquipRequest;
        }
    }
}
