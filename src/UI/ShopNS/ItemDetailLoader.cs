/*
 * Shows a number of child rows under this transform for the item ItemView reports as selected. On
 * each selection, children 1 to 6 are hidden first, and then the first N of them are shown. N is 6
 * for a weapon, the count from nonWeaponStats for a non-weapon item, and 0 when the item has no
 * entry. Child 0 is never changed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UI.ShopNS
{
    public class ItemDetailLoader : MonoBehaviour
    {
        /// <summary>
        /// GetChild is called up to index 6, so this transform needs at least seven children or
        /// FirstSet throws.
        /// </summary>
        const int maxElement = 6;
        Support.ItemNS.Enum.ItemKind itemKind;
        Support.ItemNS.Enum.ItemName itemName;
        /// <summary>
        /// Rows to show per non-weapon item. These counts match the number of stat slots each
        /// non-weapon stats view in ItemDetails writes.
        /// </summary>
        IDictionary<Support.ItemNS.Enum.ItemName, int> nonWeaponStats = new Dictionary<Support.ItemNS.Enum.ItemName, int>()
        {
            {Support.ItemNS.Enum.ItemName.Grenade,3},
            {Support.ItemNS.Enum.ItemName.Molotov,5},
            {Support.ItemNS.Enum.ItemName.Freeze,3},
            {Support.ItemNS.Enum.ItemName.Electric,5},
            {Support.ItemNS.Enum.ItemName.AcidRain,3},
            {Support.ItemNS.Enum.ItemName.PushBack,3},
            {Support.ItemNS.Enum.ItemName.AntiNoisy,1},
            {Support.ItemNS.Enum.ItemName.AirStrike,3},
            {Support.ItemNS.Enum.ItemName.Wall,1},
            {Support.ItemNS.Enum.ItemName.Spike,2}
        };

        void SetUp(Support.ItemNS.Enum.ItemName itemName)
        {
            // Hiding everything first means rows left on by a previous item with more rows do not
            // stay visible.
            FirstSet();
            this.itemName = itemName;
            itemKind = Utility.ItemEnumHelper.itemKind[this.itemName];

            // A kind that is neither Weapon nor NonWeapon leaves all rows hidden.
            if (itemKind == Support.ItemNS.Enum.ItemKind.Weapon)
                WeaponItem();
            else if (itemKind == Support.ItemNS.Enum.ItemKind.NonWeapon)
                NonWeaponItem();
        }

        void FirstSet()
        {
            // Starts at 1, so child 0 keeps whatever state it has.
            for (int i = 1; i <= maxElement; i++)
            {
                Transform element = transform.GetChild(i);
                element.gameObject.SetActive(false);
            }
        }

        void SetUpElement(int length)
        {
            for (int i = 1; i <= length; i++)
            {
                Transform element = transform.GetChild(i);
                element.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an item that is not listed. That
        /// exception is caught and turned into 0, so no rows are shown for such an item.
        /// </summary>
        int GetNonWeaponStatsLength()
        {
            try
            {
                return nonWeaponStats[itemName];
            }
            catch (Exception)
            {
                return 0;
            }
        }

        void NonWeaponItem()
        {
            SetUpElement(GetNonWeaponStatsLength());
        }

        void WeaponItem()
        {
            SetUpElement(maxElement);
        }

        void OnEnable()
        {
            ItemView.OnItemSelected += SetUp;
        }

        void OnDisable()
        {
            ItemView.OnItemSelected -= SetUp;
        }
    }
}
