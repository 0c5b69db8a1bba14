/*
 * Ammo state machine behind AmmoManager. mCurrentState selects which of four state objects runs on
 * each Think, and each state both computes the next state and executes its own action. A
 * CurrentAmmoManager holds the per-weapon ammo counts, and every change that matters to the
 * display is pushed out through the UpdateAmmoCallBack given to the constructor. Shots are
 * accepted only in the Ready state, and selecting a weapon resets reload progress before the new
 * weapon's counts become current.
 */
using Support.WeaponNS;
using System;
using UnityEngine;

namespace Support.WeaponNS.AmmoNS
{
    public class AmmoManagerBrain
    {
        StateIdle mIdleState;
        StateReload mReloadState;
        StateReady mStateReady;
        StateEmpty mStateEmpty;
        bool OnShoting = false;
        public AmmoManagerBrain(Action<AmmoModel> UpdateAmmoCallBack, IAmmo iAmmo)
        {
            this.UpdateAmmoCallBack = UpdateAmmoCallBack;
            mCurrentAmmoManager = new CurrentAmmoManager();
            CreateAllState(iAmmo);
        }
        public bool CanShot() { return mAmmoState == AmmoState.Ready; }
        void CreateAllState(IAmmo iAmmo)
        {
            this.iAmmo = iAmmo;
            OnShoting = false;
            mCurrentState = AmmoState.Ready;
            mIdleState = new StateIdle(this.iAmmo);
            mStateReady = new StateReady(mCurrentAmmoManager, 1, iAmmo);
            // The reload state gets OnFinishReload as its completion callback and registers the
            // ready state as its listener.
            mReloadState = new StateReload(OnFinishReload, iAmmo).AddListener(mStateReady);
            mStateEmpty = new StateEmpty(iAmmo);
        }
        internal void Click(float LastClick)
        {
            mStateReady.SetWantNotShot(LastClick);
        }
        internal void WantShot(IWeapon iWeapon)
        {
            if (mAmmoState != AmmoState.Ready) return;
            mCurrentAmmoManager.OnShot(iWeapon, mStateReady);
            UpdateAmmoCallBack(mCurrentAmmoManager.GetAmmo());
        }
        void RunState(StateBase state, IWeapon iWeapon = null)
        {
            // The next state is computed before Execute, so the state's action runs with
            // mCurrentState already moved on.
            mCurrentState = state.GetAmmoState(mCurrentState, iWeapon);
            state.Execute();
        }
        internal void Think(IWeapon iWeapon)
        {
            switch (mAmmoState)
            {
                case AmmoState.Reloading:
                    RunState(mReloadState, iWeapon);
                    break;
                case AmmoState.Idle:
                    RunState(mIdleState, iWeapon);
                    break;
                // Ready and EmptyAmmo land here, and nothing happens until the current ammo is
                // empty. Then a bullet-free weapon, or one that can reload, enters reload;
                // otherwise the empty state runs.
                default:
                    if (mCurrentAmmoManager.IsAmmoEmpty())
                    {
                        if (iWeapon.IsBulletFree || mCurrentAmmoManager.CanReload()) RunState(mReloadState, iWeapon);
                        else if (!mCurrentAmmoManager.CanReload()) RunState(mStateEmpty, iWeapon);
                    }
                    break;
            }
        }
        public void OnWeaponSelect(IWeapon iWeapon)
        {
            mReloadState.OnChangeWeapon();
            mCurrentAmmoManager.OnChangeWeapon(iWeapon);
            mCurrentState = GetStateAfterSelectWeapon();
            UpdateAmmoCallBack(mCurrentAmmoManager.GetAmmo());
        }
        public void OnAddWeaponAmmo(IWeapon weapon, int total)
        {
            Debug.Log("Add  Ammo");
            mCurrentAmmoManager.AddWeaponAmmo(weapon, total);
            // Ammo added for another weapon is stored, but it only refreshes the display when it
            // matches the weapon whose model is current.
            if (mCurrentAmmoManager.GetAmmo().weaponName == weapon.WeaponName)
                UpdateAmmoCallBack(mCurrentAmmoManager.GetAmmo());
        }
        private AmmoState GetStateAfterSelectWeapon()
        {
            if (mCurrentAmmoManager.IsAmmoEmpty()) return AmmoState.EmptyAmmo;
            return AmmoState.Ready;
        }
        bool IsAmmoFull { get { return mCurrentAmmoManager.GetAmmo().ammoLeft == mCurrentAmmoManager.GetAmmo().ammoCapacity; } }
        private void OnFinishReload(IWeapon iWeapon)
        {
            if (mCurrentAmmoManager.OnReload(iWeapon))
                UpdateAmmoCallBack(mCurrentAmmoManager.GetAmmo());
        }
        public AmmoState mAmmoState { get { return mCurrentState; } }
        public AmmoState mCurrentState;
        protected CurrentAmmoManager mCurrentAmmoManager;
        Action<AmmoModel> UpdateAmmoCallBack;
        IAmmo iAmmo;
    }
}
