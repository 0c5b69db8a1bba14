/*
 * Passes events from the weapon components on this GameObject to every component here that
 * implements the matching listener interface. On enable it caches those listeners and subscribes
 * to WeaponManager, FacadePlayer and AmmoManagerBase according to three serialized flags, so each
 * of those components must exist while its flag is on. Each shot is also rebroadcast through the
 * static OnShotSta event with the shot's target. Subclasses hook in through AfterAwake and
 * AfterDisable, which run at the end of enable and disable.
 */
using Support.WeaponNS.AmmoNS;
using Support.WeaponNS.Listener;
using UnityEngine;
using Character.EnemyNS.Interface;

namespace Support.WeaponNS
{
    public class WeaponRelay : MonoBehaviour
    {

        public delegate void dShot(Vector3 targetPos);

        /// <summary>
        /// Static, so it fires for shots from every relay in the scene, carrying each weapon
        /// manager's target.
        /// </summary>
        public static event dShot OnShotSta;

        /// <summary>
        /// GetComponents fills each array on enable and returns an empty array, not null, when
        /// nothing matches, so the null checks below only matter before the first enable.
        /// </summary>
        private IWeaponListener[] weaponListeners;
        private IShotListener[] shotListeners;
        private IAmmoReloadedListener[] ammoReloadedListeners;
        private IAmmoListener[] ammoListeners;
        private IClickListener[] iClickListener;
        private IShotContinueListener[] iShotContinueListeners;

        [SerializeField]
        private bool UseWeaponManager = true;
        [SerializeField]
        private bool UseShotManager = true;
        [SerializeField]
        private bool UseAmmoManager = true;

        private void OnEnable()
        {
            // Listeners are gathered and handlers added on every enable, matching the removal in
            // OnDisable; components added later are called only after the next enable.
            weaponListeners = GetComponents<IWeaponListener>();
            shotListeners = GetComponents<IShotListener>();
            ammoReloadedListeners = GetComponents<IAmmoReloadedListener>();
            ammoListeners = GetComponents<IAmmoListener>();
            iClickListener = GetComponents<IClickListener>();
            iShotContinueListeners = GetComponents<IShotContinueListener>();

            if (UseWeaponManager)
            {
                GetComponent<WeaponManager>().OnWeaponReady += OnWeaponReadyRelay;

            }

            if (UseShotManager)
            {
                GetComponent<FacadePlayer>().OnShot += OnShotRelay;
                GetComponent<FacadePlayer>().OnShotFailure += OnShotFailure;
                GetComponent<FacadePlayer>().OnShotCont += WeaponRelay_OnPullTriggerAlways;

            }

            if (UseAmmoManager)
            {
                GetComponent<AmmoManagerBase>().OnReload += OnAmmoReloadedRelay;
                GetComponent<AmmoManagerBase>().OnAmmoReady += OnAmmoReady;
            }

            // Runs after every subscription and after the listener arrays are cached, so a
            // subclass hook can use them.
            AfterAwake();
        }

        private void WeaponRelay_OnPullTriggerAlways(ICharacter mTarget,bool IsStart)
        {
            if (ReferenceEquals(iShotContinueListeners,null))
            {
                return;
            }

            foreach (var item in iShotContinueListeners)
            {
                item.OnShotContinue(mTarget,IsStart);
            }
           
            
        }

        protected virtual void AfterAwake()
        {
        }

        private void OnDisable()
        {
            // Unsubscribes with the same flags as OnEnable so each handler is removed only where it
            // was added.
            if (UseWeaponManager)
                GetComponent<WeaponManager>().OnWeaponReady -= OnWeaponReadyRelay;
            if (UseShotManager)
            {
                GetComponent<FacadePlayer>().OnShot -= OnShotRelay;
                GetComponent<FacadePlayer>().OnShotFailure -= OnShotFailure;
                GetComponent<FacadePlayer>().OnShotCont -= WeaponRelay_OnPullTriggerAlways;
            }

            if (UseAmmoManager)
            {
                GetComponent<AmmoManagerBase>().OnReload -= OnAmmoReloadedRelay;
                GetComponent<AmmoManagerBase>().OnAmmoReady -= OnAmmoReady;
            }
            GetComponent<WeaponManager>().OnPullTriggerAlways -= WeaponRelay_OnPullTriggerAlways;
            AfterDisable();
        }

        protected virtual void AfterDisable()
        {
        }

        void OnAmmoReady(IAmmo iAmmo)
        {
            if (ReferenceEquals(ammoListeners, null))
            {
                return;
            }
            foreach (var item in ammoListeners)
            {
                item.OnAmmoReady(iAmmo);
            }
        }

        protected void WeaponRelay_OnClickChange(bool IsClick,bool shot,float LastClick)
        {  
            // Only subclasses use this, by subscribing it to a click-change event, as the player
            // relay does.
            if (iClickListener == null) return;

            foreach (var item in iClickListener)
            {
                item.Status(IsClick, shot,LastClick);
            }
        }


        void OnWeaponReadyRelay(IWeapon iWeapon)
        {
            if (weaponListeners == null)
            {
                return;
            }
            foreach (var item in weaponListeners)
            {
                item.OnWeaponSelect(iWeapon);
            }
        }

        /// <summary>
        /// TimerShotManager and WeaponAudio both implement IShotListener, so one shot both moves
        /// the fire-rate timer forward and plays sound, in component order.
        /// </summary>
        void OnShotRelay(IWeaponManager iWeaponManager)
        {
            if (shotListeners == null) return;
            foreach (var item in shotListeners)
            {
                item.OnShot(iWeaponManager);
            }
            // Listeners on this GameObject hear the shot before any OnShotSta subscriber.
            if (OnShotSta != null)
                OnShotSta(iWeaponManager.target);
        }

        void OnShotFailure(IWeaponManager iWeaponManager)
        {
            if (shotListeners == null)
                return;


            foreach (var item in shotListeners)
            {
                item.OnShotFailure(iWeaponManager);
            }
        }

        /// <summary>
        /// IsCompleted passes through unchanged; WeaponAudio plays its reload sound only when it is
        /// true.
        /// </summary>
        void OnAmmoReloadedRelay(bool IsCompleted)
        {
            if (ammoReloadedListeners == null)
            {
                return;
            }
            foreach (var item in ammoReloadedListeners)
            {
                item.OnAmmoReloaded(IsCompleted);
            }
        }
    }
}
