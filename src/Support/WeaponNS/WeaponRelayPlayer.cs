using Character.PlayerNS;
using Support.WeaponNS.AmmoNS;
using Support.WeaponNS.Listener;
using UnityEngine;
using Character.EnemyNS.Interface;


namespace Support.WeaponNS
{
    /// <summary>
    /// Adds player click state, passed to click listeners such as WeaponAudioPlayer.
    /// </summary>
    public class WeaponRelayPlayer : WeaponRelay
    {
        protected override void AfterAwake()
        {
            // Needs a PlayerWeaponManager on the same GameObject; this runs at the end of the base
            // OnEnable.
            GetComponent<PlayerWeaponManager>().OnClickChange += WeaponRelay_OnClickChange;

        }

        protected override void AfterDisable()
        {
            // Removes the handler added in AfterAwake.
            GetComponent<PlayerWeaponManager>().OnClickChange -= WeaponRelay_OnClickChange;

        }

    }
}
