/*
 * A shop tab for one item type. On pointer up it broadcasts its type through the static
 * OnSelectInventory event. Every enabled tab, itself included, shows its selected sprite only when
 * the broadcast type matches its own.
 */
using Support.ItemNS.Enum;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace UI.ShopNS
{
public class ShopInventorySelection : MonoBehaviour, IPointerUpHandler {

    public delegate void SelectInvetoryType(ItemType type);

    public static event SelectInvetoryType OnSelectInventory;

    [SerializeField] ItemType itemType;
    [SerializeField] ItemName itemName;
    [SerializeField] Sprite selectedSprite;
    [SerializeField] Sprite unselectedSprite;

    Image image;

    void Start ()
    {
        image = GetComponent<Image>();
        // Weapon is shown as the selected tab at start, whatever type the shop opens on.
        SetSprite(ItemType.Weapon);
    }

    void SetSprite(ItemType type)
    {
        image.sprite = (type == itemType) ? selectedSprite : unselectedSprite;
    }

    void OnEnable()
    {
        image = GetComponent<Image>();
        OnSelectInventory += SetSprite;
    }
    void OnDisable() { OnSelectInventory -= SetSprite; }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!ReferenceEquals(OnSelectInventory, null))
        {
            OnSelectInventory(itemType);
        }
    }
}
}
