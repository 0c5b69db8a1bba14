/*
 * Hides the animator's whole GameObject once the animator state it belongs to exits.
 */
using UnityEngine;

namespace General.Anim
{
    class DisableBehaviour : StateMachineBehaviour
    {
        override public void OnStateExit(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
        {
            animator.gameObject.SetActive(false);
        }
    }
}
