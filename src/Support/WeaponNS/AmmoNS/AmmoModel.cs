/*
 * Snapshot of one weapon's ammo counts, passed to the UI callback and compared by weapon name.
 */
using Support.ItemNS.Enum;
using UnityEngine;

namespace Support.WeaponNS.AmmoNS
{
    public class AmmoModel
    {
        public ItemName weaponName { get; set; }
        public int ammoLeft { get; set; }
        public int ammoCapacity { get; set; }
        public int TotalAmmo { get; set; }
        public bool IsBulletFree { get; set; }
    }
}
