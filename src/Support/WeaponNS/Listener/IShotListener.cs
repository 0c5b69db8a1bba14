/*
 * Internal shot success and failure callbacks, each receiving the IWeaponManager.
 */
namespace Support.WeaponNS.Listener {
    interface IShotListener {
        void OnShot(IWeaponManager iWeaponManager);

        void OnShotFailure(IWeaponManager iWeaponManager);
    }
}
