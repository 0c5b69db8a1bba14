/*
 * Shows one in-app special product either with its store price or in its purchased state. The
 * state is read from SpecialManager each time the object is enabled. It switches to purchased when
 * InAppManager reports a purchase of this same product.
 */
using InApp;
using Support;
using UnityEngine;
using UnityEngine.UI;

namespace UI.ShopNS
{
public class SpecialItem : MonoBehaviour
{
    [SerializeField] ProductEnum product;
    [SerializeField] Text price;
    [SerializeField] private GameObject leftViewBeforePurchase;
    [SerializeField] private GameObject leftViewAfterPurchase;

    private void SetupButton()
    {
        var purchased = IsPurchased();

        if (!purchased)
        {
            // The price is written only while the product is unpurchased, as "$" followed by the
            // store price.
            price.text = string.Format("${0}", Utility.InAppPrice.GetPrice(product));
        }

        leftViewBeforePurchase.SetActive(!purchased);
        leftViewAfterPurchase.SetActive(purchased);
    }

    private bool IsPurchased()
    {
        // Only DoubleCoin and MoreGift are tracked. Any other product always counts as not
        // purchased.
        if (product == ProductEnum.DoubleCoin)
            return SpecialManager.Instance.DoubleCoin;
        if (product == ProductEnum.MoreGift)
            return SpecialManager.Instance.MoreGift;

        return false;
    }

    private void OnPurchseSpecial(ProductEnum product)
    {
        // Every SpecialItem receives each purchase, and only the one for that product switches.
        if (this.product != product) return;
        leftViewBeforePurchase.SetActive(false);
        leftViewAfterPurchase.SetActive(true);
    }

    private void OnEnable()
    {
        SetupButton();
        InAppManager.OnPurchaseSpecial += OnPurchseSpecial;
    }

    private void OnDisable()
    {
        InAppManager.OnPurchaseSpecial -= OnPurchseSpecial;
    }
}
}
