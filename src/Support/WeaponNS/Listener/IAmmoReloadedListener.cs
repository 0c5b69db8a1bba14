/*
 * Internal reload callback with a flag for whether reloading completed.
 */
using Support.ItemNS.Enum;

namespace Support.WeaponNS.Listener {
    interface IAmmoReloadedListener {
        void OnAmmoReloaded(bool IsCompleted);
    }
}
