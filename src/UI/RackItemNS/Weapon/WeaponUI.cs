/*
 * Shows one weapon slot in the rack and tracks whether it holds the selected weapon. Init stores
 * the item and its level, announces the slot position, and passes the weapon name to the
 * IWeaponUIReadyListener on the same object. It then sets the sprite and either takes the initial
 * selection from the item's Default flag or, on reinit, re-announces the selected weapon. After
 * that, selection follows PlayerWeaponChangeProxy.OnChangeWeapon, which swaps the background and
 * refreshes the ammo text.
 */
using UnityEngine;
using UnityEngine.UI;
using UI.RackItemNS.Interface;
using Support.ItemNS.Model;
using Support.ItemNS.Enum;
using Character.PlayerNS;
using General;
using Manager;

using Support.ItemNS.Model.RowData;
using Support.ItemNS.Manager.Interface;
using Support.ItemNS.Manager;
using General.Data;


namespace UI.RackItemNS.Weapon
{
    public class WeaponUI : MonoBehaviour, IItemUI
    {
        public delegate void ChangeWeapon(ItemName itemName);
        public static event ChangeWeapon OnChangeWeapon;

        public delegate void SendCollectorPosition(ItemName itemName, Vector3 pos);
        public static event SendCollectorPosition SendCollectorUIPosition;

        [Header("Item Image")]
        [SerializeField]
        private ItemUIImage itemUIImage;

        [SerializeField]
        private Image weaponImage;

        [Header("Background")]
        [SerializeField]
        private Image backgroundImage;

        [SerializeField]
        private Sprite selectedBackground;

        [SerializeField]
        private Sprite unselectedBacground;

        [SerializeField]
        private Text totalAmmo;

        private UserItemModel userItemModel;

        private ItemLevelModel itemLevelModel;

        /// <summary>
        /// Survives a reinit, so a rebuilt slot keeps its selection and can raise OnChangeWeapon
        /// again.
        /// </summary>
        private bool selected = false;

        public ItemName Name
        {
            get;
            private set;
        }

        /// <summary>
        /// Looked up once, on the first Init, from the same object; WeaponSelect implements this
        /// interface.
        /// </summary>
        private IWeaponUIReadyListener listener;

        #region MonoBehaviour
        private void Start()
        {

        }

        #endregion

        #region Functions
        /// <summary>
        /// The first build takes the selection from the Default flag and sets the background. A
        /// reinit keeps the current selection and background and instead re-raises the change for
        /// the selected slot.
        /// </summary>
        public void Init(UserItemModel userItemModel, bool reinit)
        {
            this.userItemModel = userItemModel;
            this.itemLevelModel = Manager.GameManager.Instance.Profile.DataItem.GetCurrentItemLevel((ItemName)userItemModel.Id, userItemModel.ItemLevelId);
            this.Name = (ItemName)this.userItemModel.Id;
            SetUpCollectorPosition();

            if (object.ReferenceEquals(listener, null))
            {
                listener = GetComponent<IWeaponUIReadyListener>();
            }
            listener.OnWeaponUIReady(Name);

            SetWeaponImage();

            if (!reinit)
            {
                selected = this.userItemModel.Default;
                SetBackgroundImage(this.userItemModel.Default);
            }
            else
            {
                // Only the selected slot raises the change, so the current weapon is announced
                // once more after the rack is rebuilt.
                if (!object.ReferenceEquals(OnChangeWeapon, null) && selected)
                {
                    OnChangeWeapon(Name);
                }
            }

            SetTotal();
        }

        /// <summary>
        /// The text is empty when the slot is selected or its ammunition is free; otherwise it
        /// shows the item Total. For example, an unselected slot with Total 5 shows 5, while a
        /// selected one shows nothing.
        /// </summary>
        private void SetTotal()
        {
            this.totalAmmo.text = IsShowText() ? string.Empty : userItemModel.Total.ToString();
        }

        /// <summary>
        /// Returns true when the count should be left blank.
        /// </summary>
        private bool IsShowText()
        {
            return selected || GameManager.Instance.Profile.DataItem.IsAmmunitionFree(Name);
        }

        #endregion

        #region Private Functions

        private void SetUpCollectorPosition()
        {
            if (!object.ReferenceEquals(SendCollectorUIPosition, null))
            {
                SendCollectorUIPosition(Name, transform.position);
            }
        }

        private void SetBackgroundImage(bool beingUsed)
        {
            backgroundImage.sprite = (beingUsed) ? selectedBackground : unselectedBacground;
        }

        private void SetWeaponImage()
        {
            Sprite sprite = itemUIImage.GetSprite(Name);
            weaponImage.sprite = sprite;
        }

        #endregion

        #region Receiver

        private void OnEnable()
        {
            // Subscribes on each enable and unsubscribes in OnDisable, so a disabled slot misses
            // changes until Init or the next change refreshes it.
            PlayerWeaponChangeProxy.OnChangeWeapon += OnSelectHandleer; 
        }

        private void OnDisable()
        {
            PlayerWeaponChangeProxy.OnChangeWeapon -= OnSelectHandleer;
        }

        /// <summary>
        /// Every slot receives each change. Only the slot whose Name matches marks itself selected;
        /// the others clear their selection.
        /// </summary>
        private void OnSelectHandleer(ItemName weaponName)
        {
            selected = (weaponName == Name);
            SetBackgroundImage(selected);

            SetTotal();
        }

        #endregion
    }
}
