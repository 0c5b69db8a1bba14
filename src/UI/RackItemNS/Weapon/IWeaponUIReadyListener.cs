/*
 * Callback that passes the ItemName of a weapon whose UI is ready.
 */
using Support.ItemNS.Enum;

namespace UI.RackItemNS.Weapon {
    public interface IWeaponUIReadyListener {
        void OnWeaponUIReady(ItemName name);
    }
}
