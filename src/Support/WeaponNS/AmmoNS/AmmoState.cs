/*
 * Ammo states from Reloading to Idle, numbered in declaration order.
 */
namespace Support.WeaponNS.AmmoNS {

    public enum AmmoState {
        Reloading,
        Ready,
        Waiting,
        EmptyAmmo,
        Idle
    }
}
