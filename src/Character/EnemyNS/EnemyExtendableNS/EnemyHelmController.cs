/*
 * Holds the helm Animator, from the Inspector or SetAnimator, and applies whatever helm state it
 * is given to it.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyExtendableNS
{
    public class EnemyHelmController : MonoBehaviour,Interface.IExtendableController
    {
        [SerializeField]
        private Animator helmAnimator;

        public void SetAnimator(Animator helmAnimator)
        {
            this.helmAnimator = helmAnimator;
        }

        public void SetEnemyHelm(EnemyHelmBase enemyHelm)
        {
            enemyHelm.Handle(helmAnimator);
        }
    }
}
