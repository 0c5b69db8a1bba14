/*
 * Points a separate WeaponTip transform with LookAt: at the given point on a facing request, and
 * at the current target's head position every frame while continuous fire is on.
 */
using Character.EnemyNS.Interface;
using Support.WeaponNS.Listener;
using UnityEngine;

namespace Support.WeaponNS
{
    /// <summary>
    /// Fungsi untuk meredirect weapon tip ke arah musuh
    /// </summary>
    public class WeaponTipBurner : WeaponTip,IShotContinueListener
    {
        public ICharacter mTarget { get; private set; }
      

        [SerializeField]
        private Transform WeaponTip;

        private bool IsStart;
        public void OnShotContinue(ICharacter mTarget,bool IsStart)
        {
            this.IsStart = IsStart;
            this.mTarget = mTarget;
        }

        void Update()
        {
            if (!IsStart)
            {
                return;
            }
            // A target must be supplied whenever IsStart is true, because HeadPos is read every
            // frame.
            WeaponTip.LookAt(mTarget.HeadPos);
        }

        protected override void FaceWeaponTipToTarget(Vector3 target)
        {
            WeaponTip.LookAt(target);
        }
    }
}
