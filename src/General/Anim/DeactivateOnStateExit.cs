/*
 * Deactivates the animator's GameObject when the animator state holding this behaviour exits.
 */
using UnityEngine;

namespace General.Anim
{
    public class DeactivateOnStateExit : StateMachineBehaviour
    {
        override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.gameObject.SetActive(false);
        }
    }
}
