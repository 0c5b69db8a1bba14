/*
 * Internal callback that receives the selected IWeapon.
 */
namespace Support.WeaponNS.Listener {
    internal interface IWeaponListener {
        void OnWeaponSelect(IWeapon iWeapon);
    }
}
