/*
 * Shows either an unlocked or a locked visual for one shop item, based on the user's purchase
 * record for that item. Awake fetches the record once from the game manager's profile and applies
 * it. While the component is enabled, it listens to the buy-button and in-app purchase events and
 * reapplies the Purchased flag of that same record, whatever item or product the event names.
 */
using UnityEngine;

namespace UI.ShopNS
{
    public class ItemActivation : MonoBehaviour
    {
        [SerializeField]
        Support.ItemNS.Enum.ItemName itemName;
        [SerializeField]
        GameObject UnlockedItem;
        [SerializeField]
        GameObject LockedItem;

        public Support.ItemNS.Model.UserItemModel UserItem
        {
            get;
            private set;
        }

        Support.ItemNS.Manager.Interface.IUserItemService UserItemService
        {
            get { return Manager.GameManager.Instance.Profile.UserItem; }
        }

        void Awake()
        {
            Initialize();
            SetActiveItem();
        }

        void Initialize()
        {
            // Fetched only in Awake, so later refreshes read this one record rather than fetching
            // it again.
            UserItem = UserItemService.GetByItemName(itemName);
        }

        void SetActiveItem()
        {
            // Both objects are driven by one flag, so exactly one of them is active after each
            // call.
            UnlockedItem.SetActive(UserItem.Purchased);
            LockedItem.SetActive(!UserItem.Purchased);
        }

        void OnBuyItem(Support.ItemNS.Enum.ItemName itemName)
        {
            SetActiveItem();
        }

        void OnEnable()
        {
            UI.ButtonNS.BuyItem.onPressed += OnBuyItem;
            PurchaseEquipmentButton.OnPurchaseProduct += Purchaseitem;
        }

        void Purchaseitem(global::InApp.ProductEnum product)
        {
            SetActiveItem();
        }

        void OnDisable()
        {
            UI.ButtonNS.BuyItem.onPressed -= OnBuyItem;
            PurchaseEquipmentButton.OnPurchaseProduct -= Purchaseitem;
        }
    }
}
