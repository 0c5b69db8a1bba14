/*
 * Drives a friend character's animator from two extra sources on top of the base ammo, shot and
 * weapon wiring: ShotBehaviourFriend state behaviours that report a finished shot, and the
 * weapon's auto-shot that reports ready and reload. Start runs the base Start and then the full
 * subscription set, and later enables repeat it. OnDisableEvent, reached through the base
 * OnDisable, removes the same handlers. DefaultExecutionOrder(10) places this component's Start
 * after components at the default order.
 */
using General.Anim;
using Support.WeaponNS;
using UnityEngine;

namespace Character.PlayerNS
{
    [DefaultExecutionOrder(10)]
    public class FriendAnimation : PlayerAnimationBase
    {
        IWeaponManager WeaponManager;
        ShotBehaviourFriend[] ShotBehaviours;

        protected override void Start()
        {
            base.Start();
            OnEnableEvent();
        }

        /// <summary>
        /// The first enable comes before the weapon's auto-shot exists, so Start subscribes then;
        /// a later enable subscribes again what OnDisable removed.
        /// </summary>
        protected override void OnEnable()
        {
            if (!ReferenceEquals(WeaponManager, null)) OnEnableEvent();
        }

        protected override void OnEnableEvent()
        {
            base.OnEnableEvent();
            WeaponManager = GetComponent<IWeaponManager>();
            // GetBehaviours returns the behaviour instances on the controller currently assigned.
            // The array is kept so OnDisableEvent unsubscribes the same instances it subscribed
            // here.
            ShotBehaviours = animator.GetBehaviours<ShotBehaviourFriend>();

            for (int i = 0; i < ShotBehaviours.Length; i++)
            {
                ShotBehaviours[i].OnShotDone += ShotBehaviour_OnShotDone;
            }

            // GetAutoShot must already return an object at this point; OnEnable only reaches here
            // once WeaponManager is set, which happens first in Start.
            WeaponManager.GetAutoShot().OnAutoShotReadyShot += MAutoShot_OnAutoShotReadyShot;
            WeaponManager.GetAutoShot().OnAutoShotReload += MAutoShot_OnAutoShotReload;
        }

        /// <summary>
        /// A finished shot animation sends the status back to idle.
        /// </summary>
        private void ShotBehaviour_OnShotDone()
        {
            SetToIdleState();
        }

        protected override void OnDisableEvent()
        {
            base.OnDisableEvent();
            for (int i = 0; i < ShotBehaviours.Length; i++)
            {
                ShotBehaviours[i].OnShotDone -= ShotBehaviour_OnShotDone;
            }

            WeaponManager.GetAutoShot().OnAutoShotReadyShot -= MAutoShot_OnAutoShotReadyShot;
            WeaponManager.GetAutoShot().OnAutoShotReload -= MAutoShot_OnAutoShotReload;
        }

        /// <summary>
        /// Each reload event from the auto-shot sets the Reload state, passing false because the
        /// base ignores the flag anyway.
        /// </summary>
        private void MAutoShot_OnAutoShotReload()
        {
            SetToReloadState(false);
        }

        private void MAutoShot_OnAutoShotReadyShot()
        {
            SetToIdleState();
        }

    }
}
