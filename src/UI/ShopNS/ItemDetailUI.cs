/*
 * Sets a detail row's label to the translated stat name for the current item. It picks the weapon
 * name list or the item's own non-weapon name list according to the item's kind. The SetUp entry
 * point has an empty body.
 */
using UnityEngine;
using UnityEngine.UI;
using Support.Language;
using Support.ItemNS.Enum;
using Utility;

namespace UI.ShopNS
{
    public class ItemDetailUI : MonoBehaviour,Interface.IItemDetail
    {
        int index;
        Text detailName;
        ItemName itemName;
        string[] itemDetailNames;

        public void SetUp(Transform element, ItemName itemName)
        {
            
        }

        void SetDetailView()
        {
            ItemKind itemKind = ItemEnumHelper.itemKind[itemName];

            if(itemKind == ItemKind.Weapon)
                WeaponItem();
            else if(itemKind == ItemKind.NonWeapon)
                NonWeaponItem();
        }

        void WeaponItem(){
            itemDetailNames = Utility.ItemStatsName.Weapon;
            // index is treated as 1-based: an index of 1 reads element 0 of the name list.
            detailName.text = LanguageManager.Instance.GetTranslatedWord(itemDetailNames[index-1]);
        }

        void NonWeaponItem(){
            // Non-weapon names are looked up per item, so an item without an entry throws here.
            itemDetailNames = Utility.ItemStatsName.NonWeapon[itemName];
            detailName.text = LanguageManager.Instance.GetTranslatedWord(itemDetailNames[index-1]);
        }
    }
}
