using UnityEngine;

namespace General.Anim
{
    // On the jump-down state: reports when the state is entered and when it is left.
    public class OnJumpDownBehaviour : StateMachineBehaviour
    {
        public delegate void JumpDelegate();
        public event JumpDelegate OnJumpDownEnter;
        public event JumpDelegate OnJumpDownExit;

        override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (OnJumpDownEnter != null)
            {
                OnJumpDownEnter();
            }
        }

        override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (OnJumpDownExit != null)
            {
                OnJumpDownExit();
            }
        }
    }
}
