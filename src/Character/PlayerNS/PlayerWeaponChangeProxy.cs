/*
 * Relays global weapon events to components on the same object. A selection from WeaponSelect or
 * WeaponUI goes to IWeaponSelect and is then broadcast on the static OnChangeWeapon event. Weapon
 * gifts collected into the rack go to IWeaponGiftReceiver. The static subscriptions follow enable
 * and disable, while the component references are resolved once in Start.
 */
using System.Collections;
using Support.CollectableNS;
using Support.ItemNS.Enum;
using Support.WeaponNS;
using Support.WeaponNS.AmmoNS;
using UI.RackItemNS.Weapon;
using UnityEngine;

namespace Character.PlayerNS
{
    public class PlayerWeaponChangeProxy : MonoBehaviour
    {
        public delegate void ChangeWeapon(ItemName itemName);

        /// <summary>
        /// Static, so each listener hears changes from every proxy instance.
        /// </summary>
        public static event ChangeWeapon OnChangeWeapon;


        IWeaponSelect iWeaponSelect;
        IWeaponGiftReceiver giftReceiver;
        AmmoManagerBase mAmmoManagerBase;
        IEnumerator selector;

        void Start()
        {
            iWeaponSelect = GetComponent<IWeaponSelect>();
            giftReceiver = GetComponent<IWeaponGiftReceiver>();
            mAmmoManagerBase = GetComponent<AmmoManagerBase>();
        }

        void OnEnable()
        {
            WeaponSelect.OnSelect += SetWeapon;
            WeaponUI.OnChangeWeapon += SetWeapon;
            GiftItem.OnCollectedIntoRackStatic += OnReceiveGift;
        }

        void OnDisable()
        {
            WeaponSelect.OnSelect -= SetWeapon;
            WeaponUI.OnChangeWeapon -= SetWeapon;
            GiftItem.OnCollectedIntoRackStatic -= OnReceiveGift;
        }

        void SetWeapon(ItemName weaponName)
        {
            iWeaponSelect.SetWeapon(weaponName);
            // With no subscribers the event is null, so the broadcast is skipped rather than
            // throwing.
            if (!ReferenceEquals(OnChangeWeapon, null))
            {
                OnChangeWeapon(weaponName);
            }
        }

        void OnReceiveGift(ItemType type, ItemName name, int total)
        {
            // Gifts of other item types are ignored here; weapon gifts are passed on with their
            // name and count.
            if(type != ItemType.Weapon)
            {
                return;
            }
            giftReceiver.OnReceiveGift(name, total);
        }
    }
}
