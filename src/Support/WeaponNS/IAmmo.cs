/*
 * Ammo contract: a bullet-ready flag plus calls for reloading, completed reload, idle for shot,
 * empty ammo and doing nothing.
 */
namespace Support.WeaponNS {
    public interface IAmmo
    {
        bool IsBulletReady { get; }

        void OnReloading();

        void OnCompletedReloading();

        void IdleForShot();

        void AmmoEmpty();

        void DoNothing();
    }
}
