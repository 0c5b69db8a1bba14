/*
 * Reports taps on a weapon slot. WeaponUI tells it the slot's weapon through
 * IWeaponUIReadyListener, and a pointer-down raises the static OnSelect event with that name.
 */
using UnityEngine;
using UnityEngine.UI;
using Support.ItemNS.Enum;
using UnityEngine.EventSystems;

namespace UI.RackItemNS.Weapon
{
    [RequireComponent(typeof(WeaponUI))]
    public class WeaponSelect : MonoBehaviour, IPointerDownHandler, IWeaponUIReadyListener
    {
        public delegate void Select(ItemName weaponName);
        public static event Select OnSelect;

        /// <summary>
        /// Holds the enum's default value until OnWeaponUIReady runs.
        /// </summary>
        private ItemName weaponName;

        public void OnPointerDown(PointerEventData eventData)
        {
            if (!object.ReferenceEquals(OnSelect, null))
            {
                OnSelect(weaponName);
            }
        }

        public void OnWeaponUIReady(ItemName name)
        {
            this.weaponName = name;
        }
    }
}
