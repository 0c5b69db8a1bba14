/*
 * Drives the shop screen: a tab selection activates one of four inventory panels. For every tab
 * except Special, it raises OnShowInventory and then OnShowItem with that tab's default item, so
 * the matching ItemView opens. The Special tab hides the item detail panel and raises nothing. The
 * gold label is refreshed on enable, on start, when money changes and when the profile is reset.
 */
using Profile;
using Support.ItemNS.Enum;
using UnityEngine;
using UnityEngine.UI;

namespace UI.ShopNS
{
public class ShopUIManager : MonoBehaviour {
    public delegate void ShowItemDelegate(ItemName type);
    public delegate void ShowInventoryDelgate();

    public static event ShowInventoryDelgate OnShowInventory;
    public static event ShowItemDelegate OnShowItem;

    [SerializeField] ItemType defaultType;

    [SerializeField] private GameObject weaponInventory;
    [SerializeField] private GameObject explosiveInventory;
    [SerializeField] private GameObject defenseInventory;
    [SerializeField] private GameObject specialInventory;

    [SerializeField] private GameObject itemDetails;
    [SerializeField] private Text money;


    void Start () {
        // Opens on the serialized default tab, as if that tab had been pressed.
        OnSelectInventory(defaultType);
        SetMoney();
    }
	
	void OnSelectInventory(ItemType type)
    {
        if (type == ItemType.Weapon)
        {
            ShowWeaponInventory();
        }
        else if (type == ItemType.Explosive)
        {
            ShowExplosiveInventory();
        }
        else if (type == ItemType.Defense)
        {
            ShowDefenseInventory();
        } else if(type == ItemType.Special)
        {
            ShowSpecialInventory();
        }

        // Runs even when the type matches none of the four panels, leaving the panels as they
        // were.
        ShowInventory(type);
    }

    ItemName GetDefaultItem(ItemType type)
    {
        // Weapon opens on the Pistol, Explosive on the Grenade, and every other type, Defense
        // included, on the Wall.
        if (type.Equals(ItemType.Weapon))
        {
            return ItemName.Pistol;
        }

        if (type.Equals(ItemType.Explosive))
        {
            return ItemName.Grenade;
        }

        return ItemName.Wall;
    }

    void ShowInventory(ItemType type)
    {
        // The Special tab has no detail panel, so no item is announced for it.
        if (type == ItemType.Special) return;

        if (!ReferenceEquals(OnShowInventory, null))
        {
            OnShowInventory();
        }

        if (!ReferenceEquals(OnShowItem, null))
        {
            OnShowItem(GetDefaultItem(type));
        }
    }

    void SetMoney()
    {
        // Gold is read from the profile model each time; "#,#0" writes 1500 as 1,500.
        money.text = Manager.GameManager.Instance.Profile.Model.Gold.ToString("#,#0");
    }

    void OnResetProfile()
    {
        SetMoney();
    }

    void OnEnable()
    {
        ShopInventorySelection.OnSelectInventory += OnSelectInventory;
        ProfileDatabase.OnResetProfile += OnResetProfile;
        ProfileManager.OnMoneyChanges += SetMoney;
        SetMoney();
    }

    void OnDisable()
    {
        ShopInventorySelection.OnSelectInventory -= OnSelectInventory;
        ProfileDatabase.OnResetProfile -= OnResetProfile;
        ProfileManager.OnMoneyChanges -= SetMoney;
    }

    void ShowWeaponInventory()
    {
        weaponInventory.SetActive(true);
        explosiveInventory.SetActive(false);
        defenseInventory.SetActive(false);
        specialInventory.SetActive(false);

        itemDetails.SetActive(true);
    }

    void ShowExplosiveInventory()
    {
        weaponInventory.SetActive(false);
        explosiveInventory.SetActive(true);
        defenseInventory.SetActive(false);
        specialInventory.SetActive(false);

        itemDetails.SetActive(true);
    }

    void ShowDefenseInventory()
    {
        weaponInventory.SetActive(false);
        explosiveInventory.SetActive(false);
        defenseInventory.SetActive(true);
        specialInventory.SetActive(false);

        itemDetails.SetActive(true);
    }

    void ShowSpecialInventory()
    {
        weaponInventory.SetActive(false);
        explosiveInventory.SetActive(false);
        defenseInventory.SetActive(false);
        specialInventory.SetActive(true);

        // Only the Special panel hides the item details.
        itemDetails.SetActive(false);
    }
}
}
