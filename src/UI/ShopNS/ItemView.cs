/*
 * Shows one shop item as a tile with its picture, rating stars and selected or unselected sprites.
 * Pressing the tile, or ShopUIManager asking for this item, raises the static ShowItemDetails and
 * OnItemSelected events. Every enabled tile listens to OnItemSelected, so the matching tile shows
 * its selected sprites and the rest switch to unselected. The user item and its level are read
 * from GameManager's profile in Start, and again after any upgrade or equipment purchase, which
 * redraws the stars.
 */
using General.Data;
using Support.ItemNS.Enum;
using Support.ItemNS.Manager.Interface;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using UI.ButtonNS;
using UI.ShopNS.Interface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Manager;

namespace UI.ShopNS
{
public class ItemView : MonoBehaviour, IPointerDownHandler {

    public delegate void SelectedItem(Support.ItemNS.Enum.ItemName itemName);

    [SerializeField] private ItemUIImage itemUIImage;
    [SerializeField] private Image itemImage;

    [Header("Item Profile")]
    [SerializeField] private ItemName itemName;
    [SerializeField] private Image[] itemRatingImages;
    [SerializeField] UnityEngine.UI.Text itemSelectedName;

    [Header("item control")]
    [SerializeField] private Sprite selectedSprite;
    [SerializeField] private Sprite unselectedSprite;
    [SerializeField] private Sprite selectedNameSprite;
    [SerializeField] private Sprite unselectedNameSprite;

    [Header("Rating Sprite")]
    [SerializeField] private Sprite yellowStar;
    [SerializeField] private Sprite defaultStar;

    [Space]
    [SerializeField] private Image itemSpriteName;
    private Image itemSprite;

    private ItemName currentSelectedItem;

    public static event SelectedItem OnItemSelected;
    public static event SelectedItem ShowItemDetails;

    public UserItemModel UserItem { get; private set; }
    public ItemLevelModel CurrentItemLevel { get; private set; }

    private IUserItemService UserItemService
    {
        get
        {
            return GameManager.Instance.Profile.UserItem;
        }
    }

    private IDataItemService DataItem
    {
        get
        {
            return GameManager.Instance.Profile.DataItem;
        }
    }

    void Start () {

        InitUserItem();
        SetItemImages();
        SetItemRating(yellowStar, rating);       
	}

    public void OnPointerDown(PointerEventData eventData)
    {
        // ShowItemView invokes both static events, so the press is dropped unless each one has at
        // least one listener.
        if (OnItemSelected == null | ShowItemDetails == null) return;

        ShowItemView(itemName);
    }


    private int rating
    {
        // The level id doubles as the star count: a level id of 3 turns the first three stars
        // yellow.
        get { return CurrentItemLevel.ItemLevelId; }
    }

    private void RegulateItemRatings()
    {
        InitUserItem();

        if (CurrentItemLevel.ItemLevelId > 0)
        {
            SetItemRating(yellowStar, rating);
            return;
        }
        SetItemRating(defaultStar, itemRatingImages.Length);
    }

    private void InitUserItem()
    {
        UserItem = UserItemService.GetByItemName(itemName);
        // The user item's Id is cast to ItemName, so ids must line up with the enum values.
        CurrentItemLevel = DataItem.GetCurrentItemLevel((ItemName)UserItem.Id, UserItem.ItemLevelId);
    }

    private void ShowItemView(ItemName itemName)
    {
        // OnShowItem is broadcast to every tile, and only the tile for the requested item reacts.
        if (itemName != this.itemName) return;

        ShowItemDetails(itemName);
        OnItemSelected(itemName);
    }

    private void SetItemSprite(ItemName itemName)
    {
        itemSpriteName.sprite = this.itemName == itemName ? selectedNameSprite : unselectedNameSprite;
        itemSprite.sprite = this.itemName == itemName ? selectedSprite : unselectedSprite;
    }

    /// <summary>
    /// Runs on every tile for any upgraded item, not just its own item; each tile re-reads its own
    /// item and redraws its stars.
    /// </summary>
    private void OnItemUpgraded(ItemName itemName)
    {
        ShowItemDetails(itemName);
        RegulateItemRatings(); 
    }

    private void SetItemImages()
    {
        itemImage.sprite = itemUIImage.GetSprite(itemName);
    }

    private void SetItemRating(Sprite star, int rating)
    {
        // rating must not exceed the number of star images, or the index runs past the array.
        for (int i = 0; i < rating; i++)
        {
            itemRatingImages[i].sprite = star;
        }
    }

    private void OnEnable()
    {
        // The image is fetched before subscribing, because once subscribed, another tile's
        // selection can call SetItemSprite on this one.
        itemSprite = GetComponent<Image>();

        // These events are static, so each subscription is removed in OnDisable to keep disabled
        // tiles from reacting.
        BuyItem.onPressed += OnItemUpgraded;
        global::InApp.InAppManager.OnPurchaseEquipment += PurchaseEquipement;
        ShopUIManager.OnShowItem += ShowItemView;
        OnItemSelected += SetItemSprite;
    }

    void PurchaseEquipement(int itemName)
    {
        OnItemUpgraded((ItemName)itemName);
    }

    private void OnDisable()
    {
        BuyItem.onPressed -= OnItemUpgraded;
        global::InApp.InAppManager.OnPurchaseEquipment -= PurchaseEquipement;
        OnItemSelected -= SetItemSprite;
        ShopUIManager.OnShowItem -= ShowItemView;
    }
}
}
