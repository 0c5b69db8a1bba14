/*
 * Base for a helm state that is applied to the helm's Animator.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyExtendableNS
{
    public abstract class EnemyHelmBase
    {
        public abstract void Handle(Animator animator);
    }
}
