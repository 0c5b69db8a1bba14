/*
 * Takes an ItemName and sets it as the weapon.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;

namespace Support.WeaponNS {
    public interface IWeaponSelect
    {
        void SetWeapon(ItemName weaponName);
    }
}
