using UnityEngine;

namespace General.Anim
{
    // On the jump-up state: reports when the state is left.
    public class OnJumpUpBehaviour : StateMachineBehaviour
    {
        public delegate void JumpDelegate();
        public event JumpDelegate OnJumpUpExit;

        override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (OnJumpUpExit != null)
            {
                OnJumpUpExit();
            }
        }
    }
}
