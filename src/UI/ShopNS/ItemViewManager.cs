/*
 * Fills the item detail panel whenever ItemStoreManager raises ReadyView, reading the chosen item
 * from the IItemStore on the same object. It sets the right-hand purchase or upgrade button, the
 * upgrade and ammo prices, the unlock message and the equip state. It then decides which left-hand
 * buttons appear. That last step uses the inventory type last sent by ShopInventorySelection,
 * which is only stored here and takes effect on the next ReadyView.
 */
using Support.ItemNS.Enum;
using Support.Language;
using UI.ShopNS.Interface;
using UnityEngine;
using UnityEngine.UI;
using Utility;
using InApp;
using Profile;

namespace UI.ShopNS
{
[RequireComponent(typeof(IItemStore))]
public class ItemViewManager : MonoBehaviour
{
    [Header("Upgrade Button")]
    [SerializeField] private Text ButtonName;
    [SerializeField] private Text upgradePrice;
    [SerializeField] private Image AmmoGoldIcon;
    [SerializeField] private Image goldIcon;

    [Header("Buttons")]
    [SerializeField] private GameObject buyAmmoButton;
    [SerializeField] private GameObject equipBtn;
    [SerializeField] private GameObject mountedBtn;
    [SerializeField] private GameObject UnlockedItemInLevel;
    [SerializeField] private GameObject UpgradeBtn;
    [SerializeField] private GameObject PurchaseItemBtn;    

    [Header("Color")]
    [SerializeField] private Color enableColor;
    [SerializeField] private Color disableColor;

    private IItemStore itemStore;
    /// <summary>
    /// Last tab type received; it keeps its default value until a tab is pressed.
    /// </summary>
    private ItemType type;

    private void OnInventorySelelected(ItemType type)
    {
        this.type = type;
    }

    /// <summary>
    /// A button may be hidden here (the ammo button of a free-ammo item, or every button while the
    /// Special tab hides the panel), so texts and images are looked up among inactive children too.
    /// </summary>
    private void SetUpItemView()
    {
        itemStore = GetComponent<IItemStore>();       

        SetUpRightButtonView();
        SetUpUpgradePriceUI();
        SetUpUnlockedItemMessage();
        SetUpBuyAmmoPriceUI();
        SetUpEquipButtonView();
        // Runs last because it hides or shows left-hand buttons that the earlier steps have
        // already colored and labeled.
        RegulateDetailButtons();
    }   

    private void SetUpUnlockedItemMessage()
    {
        // Hidden first so that a purchased item, or the Pistol, never keeps the message left over
        // from the previous item.
        UnlockedItemInLevel.SetActive(false);
        if (itemStore.UserItem.Purchased || itemStore.UserItem.Name==ItemName.Pistol.ToString()) return;
        
        UnlockedItemInLevel.SetActive(true);
        Text unlockedMessageText = UnlockedItemInLevel.GetComponentsInChildren<Text>(true)[0];
        // The item's UnlockedItemInLevel text is used as the translation key.
        unlockedMessageText.text = LanguageManager.Instance.GetTranslatedWord(itemStore.UserItem.UnlockedItemInLevel);
    }

    private void SetUpRightButtonView()
    {
        // An item that is sold but not yet owned is bought with real money, so its store price is
        // shown as "$" plus the price. Otherwise the upgrade button shows, greyed when CanUpgrade
        // is false and labeled Unlock Now until the item is purchased.
        if ((itemStore.UserItem.Sold && !itemStore.UserItem.Purchased))
        {          
            ProductEnum product = ItemProductCoverter.ToProduct(itemStore.Name);
            decimal price = InAppPrice.GetPrice(product);

            PurchaseItemBtn.SetActive(true);
            PurchaseItemBtn.GetComponentsInChildren<Text>(true)[0].text = string.Format("${0}", price);
            UpgradeBtn.SetActive(false);            
        }
        else
        {
            PurchaseItemBtn.SetActive(false);
            UpgradeBtn.SetActive(true);

            Image background = UpgradeBtn.GetComponentsInChildren<Image>(true)[0];
            background.color = (itemStore.CanUpgrade()) ? enableColor : disableColor;
            ButtonName.text = (itemStore.UserItem.Purchased) ? UpgradeText : UnlockNow;
        }
        
        buyAmmoButton.GetComponent<Image>().color = (itemStore.CanBuyItemAmmo()) ? enableColor : disableColor;
    }

    private string UpgradeText
    {
        get { return LanguageManager.Instance.GetTranslatedWord("Upgrade"); }
    }

    private string UnlockNow
    {
        get { return LanguageManager.Instance.GetTranslatedWord("Unlock Now"); }
    }

    private string MaxText
    {
        get { return LanguageManager.Instance.GetTranslatedWord("Max"); }
    }

    private void SetUpUpgradePriceUI()
    {
        bool maxUpgrade = itemStore.MaxUpgrade;

        goldIcon.enabled = !maxUpgrade;
        // At the maximum level the gold icon is hidden and Max is shown instead of a cost; "#,#0"
        // writes 12500 as 12,500 and 0 as 0.
        upgradePrice.text = maxUpgrade ? MaxText : itemStore.GetUpgradeCost().ToString("#,#0");
    }

    private void SetUpBuyAmmoPriceUI()
    {        
        // The price text must sit under the ammo button's second child; inactive texts are
        // included in the search.
        Text ammoPrice = buyAmmoButton.transform.GetChild(1).gameObject.GetComponentsInChildren<Text>(true)[0];        
        int myAmmoPrice =  GetAmmoPrice();
        bool isMax = itemStore.isAmmoMax;

        AmmoGoldIcon.enabled = !isMax;
        ammoPrice.text = (isMax) ? MaxText: myAmmoPrice.ToString("#,#0");
    }
    
    private int GetAmmoPrice()
    {
        int currentTotal = itemStore.UserItem.Total;
        int maxTotal = itemStore.ItemModel.TotalMax;
        int totalPerBuy = itemStore.ItemModel.TotalPerBuy;
        int myAmmoPrice = itemStore.ItemModel.Price;
        int outOfMax = (maxTotal - currentTotal);
                      
        // When less than a full pack fits below the cap, the price is prorated per unit. For
        // example, Price 100 for TotalPerBuy 10, with TotalMax 50 and Total 46, leaves room for 4,
        // so the price is 100 / 10 * 4 = 40. Free-ammo items keep the full price.
        if ((outOfMax) < totalPerBuy & !itemStore.IsFreeAmmo())
        {
            float myPriceForEachAmmo = (float)myAmmoPrice / (float)totalPerBuy;
            myAmmoPrice = Mathf.RoundToInt(myPriceForEachAmmo * outOfMax);
        }

        return myAmmoPrice;
    }
        
    private void SetUpEquipButtonView()
    {
        // Unpurchased items skip this step; RegulateDetailButtons hides their left buttons anyway.
        if (!itemStore.UserItem.Purchased) return;
        equipBtn.GetComponent<Image>().color = (itemStore.UserItem.Equiped) ? disableColor : enableColor;
        equipBtn.GetComponentsInChildren<Text>(true)[0].text = (itemStore.UserItem.Equiped) ? Equiped : Equip;
    }

    private string Equiped
    {
        get { return LanguageManager.Instance.GetTranslatedWord("Equipped"); }
    }

    private string Equip
    {
        get { return LanguageManager.Instance.GetTranslatedWord("Equip"); }
    }
  
    private void RegulateDetailButtons()
    {
        mountedBtn.SetActive(false);

        // Weapons and explosives use the ammo and equip buttons; every other type uses the mounted
        // badge or the equip button.
        if (type == ItemType.Explosive | type == ItemType.Weapon)
        {
            activateAmmoButton();
            return;
        }
        activateAutoMountedButton();
    }

    private void activateAmmoButton()
    {
        // Ammo can be bought only for the equipped item and only when its ammo isn't free. The
        // equip button shows only until the item is equipped.
        buyAmmoButton.SetActive(itemStore.UserItem.Equiped && !itemStore.IsFreeAmmo());
        equipBtn.SetActive(!itemStore.UserItem.Equiped);

        if (!itemStore.UserItem.Purchased) DeactivateLeftButtons();        
    }

    private void activateAutoMountedButton()
    {
        // Default items never show the mounted badge, even when owned.
        var validityMounted = itemStore.UserItem.Purchased & !itemStore.UserItem.Default;

        DeactivateLeftButtons();

        if (itemStore.UserItem.AutoUseItem)
        {
            mountedBtn.SetActive(validityMounted);            
        } else
        {
            equipBtn.SetActive(itemStore.UserItem.Purchased);            
        }
        
    }

    private void DeactivateLeftButtons()
    {
        equipBtn.SetActive(false);
        buyAmmoButton.SetActive(false);
    }

    private void OnEnable()
    {
        ItemStoreManager.ReadyView += SetUpItemView;
        ShopInventorySelection.OnSelectInventory += OnInventorySelelected;
    }

    private void OnDisable()
    {
        ItemStoreManager.ReadyView -= SetUpItemView;
        ShopInventorySelection.OnSelectInventory -= OnInventorySelelected;
    }
}
}
