using UI.ButtonNS;
using UnityEngine;

namespace InApp
{
    // Store button that asks Purchaser to buy its serialized product when clicked.
    public class InAppButton : MyEventTrigger
    {
        [SerializeField]
        private ProductEnum product;

        public delegate void PurchaseProductDelegate(ProductEnum product);
        public static event PurchaseProductDelegate OnPurchaseProduct;

        public override void OnClikButton()
        {
            if (!ReferenceEquals(OnPurchaseProduct, null))
                OnPurchaseProduct(product);
        }
    }
}
