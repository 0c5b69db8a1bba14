/*
 * Adds one subscription to the base animation wiring: the static ShotBehaviour.OnShotDone event
 * returns the status to idle, and the handler is removed again on disable.
 */
using General.Anim;
using Support.WeaponNS;
using Support.WeaponNS.AmmoNS;
using UnityEngine;

namespace Character.PlayerNS
{
    public class PlayerAnimation : PlayerAnimationBase
    {

        protected override void OnEnableEvent()
        {
            base.OnEnableEvent();
            ShotBehaviour.OnShotDone += ShotBehaviour_OnShotDone;
        }

        private void ShotBehaviour_OnShotDone()
        {
            SetToIdleState();
        }

        protected override void OnDisableEvent()
        {
            base.OnDisableEvent();
            ShotBehaviour.OnShotDone -= ShotBehaviour_OnShotDone;
        }
    }
}
