using UnityEngine;

namespace General.Anim
{
    // On the muzzle-flash state: hides the flash sprite when the state is left.
    public class FlashBehaviour : StateMachineBehaviour
    {
        override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.GetComponent<SpriteRenderer>().enabled = false;
        }
    }
}
