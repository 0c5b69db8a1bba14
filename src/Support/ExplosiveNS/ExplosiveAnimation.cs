/*
 * Drives an Animator integer named status: 0 when the object starts or is reused through Restart,
 * and 1 once the explosive reaches its target.
 */
using UnityEngine;
using General.Pool;
using Support.ExplosiveNS.ExplosiveAttackNS.Interface;

namespace Support.ExplosiveNS
{
    public class ExplosiveAnimation : MonoBehaviour, IRecycle,IReachTargetListener
    {
        private Animator animator;

        private void Start()
        {
            animator = GetComponent<Animator>();
            animator.SetInteger("status", 0);
        }

        #region IRecycle
        public void Restart()
        {
            animator.SetInteger("status", 0);
        }

        public void Shutdown()
        {
        }
        #endregion

        #region IExplosive_External
        public void OnReachTarget(Vector3 center)
        {
            // Rotation is reset first so the landing animation plays upright whatever rotation the
            // object had before.
            this.transform.localRotation = Quaternion.identity;
            animator.SetInteger("status", 1);
        }
        #endregion
    }
}
