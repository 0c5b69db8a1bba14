/*
 * Defines the states of an ammo cycle. Each state's GetAmmoState takes the current AmmoState,
 * picks the next one from deadlines measured against Time.time, and sets Execute to the IAmmo
 * action matching the result. Waiting holds each state's deadline, and in StateReload its negative
 * values mark the phase. StateReady also receives shot completions as a StateListener, which
 * pushes its automatic reload back.
 */
using InPlay.Manager;
using System;
using UnityEngine;

namespace Support.WeaponNS.AmmoNS
{
    abstract class StateBase
    {
        protected IAmmo iAmmo;
        protected float Waiting;
        public StateBase(IAmmo iAmmo)
        {
            this.iAmmo = iAmmo;
        }
        public Action Execute { get; protected set; }

        public abstract AmmoState GetAmmoState(AmmoState CurrentState, IWeapon iWeapon = null);
        public virtual void OnChangeWeapon()
        {
        }
    }
    class StateIdle : StateBase
    {
        public StateIdle(IAmmo ia) : base(ia)
        {

        }
        public override AmmoState GetAmmoState(AmmoState CurrentState, IWeapon iWeapon = null)
        {
            // Entering from another state sets a 0.25 s deadline; while already Idle, the first
            // call past it returns Ready. Entered at t=10, Ready comes on the first call after
            // t=10.25.
            if (CurrentState == AmmoState.Idle)
            {
                if (Waiting < Time.time)
                {
                    Execute = iAmmo.IdleForShot;
                    return AmmoState.Ready;
                }
            }
            else
            {
                Waiting = Time.time + 0.25f;
            }
            Execute = iAmmo.IdleForShot;
            return AmmoState.Idle;
        }
    }
    class StateReload : StateBase
    {
        float EmptyWaiting;
        FuList<StateListener> Listeners;
        Action<IWeapon> OnFinishReload;
        public StateReload(Action<IWeapon> OnFinishReload, IAmmo ia)
            : base(ia)
        {
            Listeners = new FuList<StateListener>(5);
            this.OnFinishReload = OnFinishReload;
            Waiting = -1;
        }
        public StateReload AddListener(StateListener listener)
        {
            Listeners.Add(listener);
            return this;
        }
        public override AmmoState GetAmmoState(AmmoState CurrentState, IWeapon iWeapon = null)
        {
            // Waiting -1 means no reload is in progress: the first call marks the empty moment,
            // sets -2 and opens a one-second window.
            if (Waiting == -1)
            {
                EmptyWaiting = Time.time + 1;
                Waiting = -2;
                Execute = iAmmo.AmmoEmpty;
                return AmmoState.Reloading;
            }
            else
            {
                // Throughout that window each call pushes the finish time to now plus ReloadRate,
                // so with ReloadRate 2 starting at t=0 the reload completes on the first call
                // after about t=3.
                if (EmptyWaiting > Time.time)
                {
                    Execute = iAmmo.OnReloading;
                    Waiting = Time.time + iWeapon.Stats.ReloadRate;
                    return AmmoState.Reloading;

                }
                else
                {
                    if (Waiting < Time.time)
                    {
                        // Completion runs OnFinishReload and the listeners, then resets to -1 for
                        // the next reload.
                        Execute = iAmmo.OnCompletedReloading;
                        AfterReload(iWeapon);
                        Waiting = -1;
                        return AmmoState.Idle;
                    }
                    return AmmoState.Reloading;
                }
            }
        }
        public override void OnChangeWeapon()
        {
            // Resets to the not-started state so a new weapon begins its reload from the empty
            // step.
            Waiting = -1;
            Execute = iAmmo.IdleForShot;
            EmptyWaiting = Time.time + 1;
        }
        void AfterReload(IWeapon iWeapon)
        {
            OnFinishReload(iWeapon);
            for (int i = 0; i < Listeners.Count(); i++)
                Listeners.GetElement(i).OnDone(iWeapon);
        }

    }
    class StateReady : StateBase, StateListener
    {
        float AutoReloadSecond;
        CurrentAmmoManager mCurrentAmmoManager;
        public StateReady(CurrentAmmoManager mCurrentAmmoManager, float AutoReloadSecond, IAmmo ia)
            : base(ia)
        {
            Waiting = -1;
            this.AutoReloadSecond = AutoReloadSecond;
            this.mCurrentAmmoManager = mCurrentAmmoManager;
        }
        public override AmmoState GetAmmoState(AmmoState CurrentState, IWeapon iWeapon = null)
        {
            // Reloads automatically only when the magazine is partly filled, no shot was wanted
            // recently and the post-shot delay has passed; with AutoReloadSecond 2 and ReloadRate
            // 1.5 the reload runs for 2.5 s.
            if (LastWantToShot < Time.time && Waiting < Time.time && mCurrentAmmoManager.IsAmmoOnBetween())
            {
                Waiting = Time.time + ((AutoReloadSecond / 2) + iWeapon.Stats.ReloadRate);
                Execute = iAmmo.OnReloading;
                return AmmoState.Reloading;

            }
            CurrentState = AmmoState.Ready;
            Execute = iAmmo.DoNothing;
            return AmmoState.Ready;
        }
        void AfterShot(IWeapon iWeapon)
        {
            // Each completed shot holds off the automatic reload for FireRate plus
            // AutoReloadSecond.
            Waiting = Time.time + iWeapon.Stats.FireRate + AutoReloadSecond;
        }
        float LastWantToShot;
        internal void SetWantNotShot(float LastWantToShot)
        {
            // Blocks automatic reload until twice AutoReloadSecond after the given time.
            this.LastWantToShot = LastWantToShot + (AutoReloadSecond * 2);
        }

        public void OnDone(IWeapon iWeapon)
        {
            AfterShot(iWeapon);
        }
    }
    class StateEmpty : StateBase
    {
        public StateEmpty(IAmmo ia)
            : base(ia)
        {

        }
        public override AmmoState GetAmmoState(AmmoState CurrentState, IWeapon iWeapon)
        {
            // Always stays in EmptyAmmo with the empty action; iWeapon is not used.
            Execute = iAmmo.AmmoEmpty;
            return AmmoState.EmptyAmmo;
        }
    }
}
