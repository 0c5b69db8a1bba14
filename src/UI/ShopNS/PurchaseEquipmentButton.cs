/*
 * On click, converts the item shown by ItemDetails into its in-app product and raises
 * OnPurchaseProduct with it, when the event has listeners.
 */
using InApp;
using Support.ItemNS.Enum;
using UI.ButtonNS;
using Utility;

namespace UI.ShopNS
{
public class PurchaseEquipmentButton : MyEventTrigger
{
    public delegate void PurchaseProductDelegate(ProductEnum product);
    public static event PurchaseProductDelegate OnPurchaseProduct;

    public override void OnClikButton()
    {
        ItemName item = ItemDetails.Instance.itemName;
        if (!ReferenceEquals(OnPurchaseProduct, null))
            OnPurchaseProduct(ItemProductCoverter.ToProduct(item));
    }
}
}
