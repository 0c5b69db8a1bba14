/*
 * Helm states, each applied to the helm Animator: full and half activate the helm object and set
 * the integer parameter "status" to 0 or 1, lose sets it to 2 and leaves the object's active state
 * alone, and none deactivates the object.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyExtendableNS
{
    public class EnemyFullHelm : EnemyHelmBase
    {
        public override void Handle(Animator animator)
        {
            animator.gameObject.SetActive(true);
            animator.SetInteger("status", 0);
        }
    }

    public class EnemyHalfHelm : EnemyHelmBase
    {
        public override void Handle(Animator animator)
        {
            animator.gameObject.SetActive(true);
            animator.SetInteger("status", 1);
        }
    }

    public class EnemyLoseHelm : EnemyHelmBase
    {
        public override void Handle(Animator animator)
        {
            animator.SetInteger("status", 2);
        }
    }

    public class EnemyNoHelm : EnemyHelmBase
    {
        public override void Handle(Animator animator)
        {
            animator.gameObject.SetActive(false);
        }
    }
}
