/*
 * Represents one gift dropped in play. Initialize stores the item id, amount and unlock flag,
 * resolves the item's type, picks the screen point the gift will fly to, and fills its icon and
 * label. Another component moves the gift and calls OnStartCollect and OnFinishCollect. The finish
 * first applies the gift through static events, either unlocking the item or marking it purchased,
 * requesting equip when needed and adding its amount. It then raises the two rack events.
 * Initialize must run before collection, because CollectorPos and every event payload come from
 * the values it stores.
 */
using General.Data;
using General.Pool;
using Support.CollectableNS.Interface;
using Support.ItemNS;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using UI.RackItemNS;
using UnityEngine;
using UnityEngine.UI;
using Utility;

namespace Support.CollectableNS
{
    public class GiftItem : MonoBehaviour, ICollectableTarget, ICollectableListener
    {
        /// <summary>
        /// Static event carrying type, name and amount; DefenseLoader uses it to rebuild its
        /// defenses when a defense item arrives.
        /// </summary>
        public delegate void CollectedIntoRack(ItemType type, ItemName name, int total);
        /// <summary>
        /// Per-instance event; GiftLoader subscribes to each gift it spawns to learn when the next
        /// item gift may appear.
        /// </summary>
        public event CollectIntoRack OnCollectedIntoRack;
        public static event CollectedIntoRack OnCollectedIntoRackStatic;

        public delegate void ChangeEquippedItem(int UserItemID);
        public static event ChangeEquippedItem OnEquippedItemChanged;

        public delegate void CollectIntoRack(GiftItem giftItem);

        public ItemName ItemName { get; private set; }
        public ItemType ItemType { get; private set; }

        [Header("Item Image")]
        [SerializeField] ItemUIImage itemUIImage;

        [SerializeField] Image itemImage;
        [SerializeField] Text gift;

        private int userItemId;
        private bool unlock;

        public Vector3 CollectorPos { get; private set; }

        private UICollectorPosition collector
        {
            get
            {
                return UICollectorPosition.Instance;
            }
        }

        private int total;

        const string unlockedText = "UNLOCKED";
        const string format = "+{0}";

        public delegate void AddTotalItemDelegate(int userItemId, int total);

        public static event AddTotalItemDelegate OnAddTotalItem;

        public delegate void AddAmmo();
        public static event AddAmmo GetAmmoGift;

        public delegate void UnLockDelegate(int userItemId);
        public static event UnLockDelegate OnUnlockItem;

        public void Initialize(int userItemId, int total, bool unlock)
        {
            this.total = total;
            this.unlock = unlock;
            this.userItemId = userItemId;

            // The user item id is cast straight to ItemName, so the two numberings are taken to be
            // the same.
            ItemName = (ItemName)userItemId;
            ItemType = Manager.GameManager.Instance.Profile.DataItem.GetItemType(ItemName);

            transform.position = Physic2dOrder.ChangeZ(gameObject);

            CollectorPos = GetCollectorPos();

            SetView();
        }

        /// <summary>
        /// Defense items get the fixed point (0, 10, 0). Other types ask UICollectorPosition by
        /// name. If the name has no entry, a per-type default is used, and for types other than
        /// weapon or explosive CollectorPos keeps the value it already had.
        /// </summary>
        private Vector3 GetCollectorPos()
        {
            if (ItemType == ItemType.Defense)
            {
                return new Vector3(0, 10, 0);
            }
            try
            {               
                CollectorPos = collector.GetCollectorPosByItemName(ItemName);
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                SetDefaultCollectorPosition();
            }
            return CollectorPos;
        }

        private void SetDefaultCollectorPosition()
        {
            if (ItemType == ItemType.Weapon)
            {
                SetWeaponCollectorPosition();
            }
            else if (ItemType == ItemType.Explosive)
            {
                SetExplosiveCollectorPosition();
            }
        }

        private void SetWeaponCollectorPosition()
        {
            CollectorPos = collector.WeaponCollectorPosition;
        }

        private void SetExplosiveCollectorPosition()
        {
            // The equipped explosive slot picks the rack point: 0 gives right, 1 middle right, 2
            // middle left, and any other value left.
            int explosiveOrder = ItemUILoader.Instance.EquippedExplosive;
            if (explosiveOrder == 0)
            {
                CollectorPos = collector.ExplosiveRightPosition;
            }
            else if (explosiveOrder == 1)
            {
                CollectorPos = collector.ExplosiveMidleRightPosition;
            }
            else if (explosiveOrder == 2)
            {
                CollectorPos = collector.ExplosiveMidleLeftPosition;
            }
            else
            {
                CollectorPos = collector.ExplosiveLeftPosition;
            }
        }

        private void SetView()
        {
            var image = itemUIImage.GetSprite(ItemName);

            itemImage.sprite = image;
            // An unlocked item shows the fixed unlocked text; otherwise the amount is shown with a
            // plus sign, so a total of 5 shows "+5".
            gift.text = unlock ? unlockedText : string.Format(format, total);
        }

        public void OnStartCollect()
        {
        }

        public void OnFinishCollect()
        {
            // The profile is updated before the rack events fire, so their listeners see the item
            // already applied.
            SendGiftToProfile();
            if (!object.ReferenceEquals(OnCollectedIntoRackStatic, null))
            {
                OnCollectedIntoRackStatic(ItemType, ItemName, total);
            }

            if (!object.ReferenceEquals(OnCollectedIntoRack, null))
            {
                OnCollectedIntoRack(this);
            }
        }

        private void SendGiftToProfile()
        {
            // An unlock gift only raises OnUnlockItem and adds no amount.
            if (unlock)
            {
                UnlockItem();
            }
            else
            {
                CheckIsItemEquipped();
            }
        }

        private void UnlockItem()
        {
            if (!object.ReferenceEquals(OnUnlockItem, null))
            {
                OnUnlockItem(userItemId);
            }
        }

        /// <summary>
        /// Reports the amount for this id, then sends a separate notice with no arguments.
        /// </summary>
        private void AddItemAmmo()
        {
            if (!object.ReferenceEquals(OnAddTotalItem, null))
            {
                OnAddTotalItem(userItemId, total);
            }

            //For notify ammo value point
            if (!object.ReferenceEquals(GetAmmoGift, null))
            {
                GetAmmoGift();
            }
        }

        private void OnChangeEquippedItem(int UserItemID)
        {
            if (!object.ReferenceEquals(OnEquippedItemChanged, null))
            {
                OnEquippedItemChanged(UserItemID);
            }
        }

        /// <summary>
        /// A non-unlock gift marks the stored user item as purchased, asks for it to be equipped
        /// when it is not yet equipped, and adds the amount in every case.
        /// </summary>
        private void CheckIsItemEquipped()
        {
            var userItem = Manager.GameManager.Instance.Profile.UserItem.GetUserItemById(userItemId);

            if (!userItem.Purchased)
            {
                userItem.Purchased = true;
            }

            if (!userItem.Equiped)
            {
                OnChangeEquippedItem(userItemId);
               
            }
            AddItemAmmo();
        }
    }
}
