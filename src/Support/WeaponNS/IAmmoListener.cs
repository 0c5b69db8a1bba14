/*
 * Callback that passes the IAmmo instance that has become ready.
 */
namespace Support.WeaponNS {

    public interface IAmmoListener
    {
        void OnAmmoReady(IAmmo iAmmo);
    }
}
