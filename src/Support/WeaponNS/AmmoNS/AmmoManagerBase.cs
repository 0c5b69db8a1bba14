/*
 * Common base for the ammo components. It holds the selected weapon and its bullet prefab,
 * declares the events other objects subscribe to, and offers protected helpers that raise each
 * event only when it has subscribers. Subclasses decide whether a shot is allowed and how bullets
 * are spawned.
 */
using Support.WeaponNS;
using System;
using UnityEngine;

namespace Support.WeaponNS.AmmoNS
{
    public abstract class AmmoManagerBase : MonoBehaviour
    {
        /// <summary>
        /// Starts as an empty lambda, so it can be invoked without a null check.
        /// </summary>
        public System.Action AmmoListener = () => { };
        protected GameObject bulletPrefab;
        protected IWeapon iWeapon;

        /// <summary>
        /// Static, so noise from any ammo manager reaches the same subscribers.
        /// </summary>
        public static event GiveNoisyDelegate OnGiveNoisy;
        public delegate void GiveNoisyDelegate(float noisy);
        protected void GiveNoisy(float noisy)
        {
            if (!object.ReferenceEquals(OnGiveNoisy, null))
                OnGiveNoisy(noisy);
        }

        public event dAmmoReady OnAmmoReady;
        public event AmmoManagerReload OnReload;
        public event AmmoManagerDelegate OnReadyShot;
        public event AmmoManagerDelegate OnAmmoEmpty;
        public delegate void dAmmoReady(IAmmo iAmmo);
        public delegate void AmmoManagerDelegate();
        public delegate void AmmoManagerReload(bool IsCompleted);
        public abstract bool CanShot();
        protected abstract void MaybeInstantiateBullet(IWeaponManager iWeaponManager);
        private static Action fo;

        protected void SetAmmoReady(IAmmo iAmmo)
        {
            if (!object.ReferenceEquals(OnAmmoReady, null))
                OnAmmoReady(iAmmo);
        }
        /// <summary>
        /// Defaults to false, the start-of-reload signal; true marks completion.
        /// </summary>
        protected void SetOnReload(bool IsCompleted = false)
        {
            if (!object.ReferenceEquals(OnReload, null))
                OnReload(IsCompleted);
        }
        protected void SetOnReadyOnShot()
        {
            if (!object.ReferenceEquals(OnReadyShot, null))
                OnReadyShot();
        }
        protected void SetOnAmmoEmpty()
        {
            if (!object.ReferenceEquals(OnAmmoEmpty, null))
                OnAmmoEmpty();
        }
    }
}
