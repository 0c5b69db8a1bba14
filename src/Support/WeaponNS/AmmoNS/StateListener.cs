/*
 * Callback that receives the IWeapon whose task is done.
 */
namespace Support.WeaponNS.AmmoNS {

    public interface StateListener {
        void OnDone(IWeapon iWeapon);
    }
}
