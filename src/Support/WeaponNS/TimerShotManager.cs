/*
 * Gates firing by time. CanShot is true only after Time.time passes NextShotTime, and each
 * successful shot moves that moment forward by the selected weapon's fire rate. The weapon arrives
 * through OnWeaponSelect, so one must be selected before the first OnShot.
 */
using Support.WeaponNS.AmmoNS;
using Support.WeaponNS.Inventory;
using Support.WeaponNS.Listener;
using UnityEngine;

namespace Support.WeaponNS
{
    [RequireComponent(typeof(AmmoManagerBase))]
    public class TimerShotManager : MonoBehaviour,IShotListener,IWeaponListener
    {
        protected float NextShotTime;

        private void OnDisable()
        {
        }

        void OnEnable()
        {
            // Blocks shots until one second into the game time; a re-enable keeps a later
            // fire-rate gate still pending.
            NextShotTime = Mathf.Max(NextShotTime, 1f);
        }

        public virtual bool CanShot
        {
            get
            {
                return Time.time > NextShotTime;
            }
        }

    

        void IShotListener.OnShot(IWeaponManager iWeaponManager)
        {
            // Example: a shot at time 10 with FireRate 0.25 keeps CanShot false until after 10.25.
            NextShotTime = Time.time + iWeapon.Stats.FireRate;
        }

        void IShotListener.OnShotFailure(IWeaponManager iWeaponManager)
        {
        }
        public IWeapon iWeapon { get; private set; }

        public void OnWeaponSelect(IWeapon iWeapon)
        {
            this.iWeapon = iWeapon;
        }
    }
}
