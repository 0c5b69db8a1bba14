using UnityEngine;

namespace General.Anim
{
    // On the die state: OnDone is raised once when the die clip has played to its end.
    public class DieBehaviour : StateMachineBehaviour
    {
        public delegate void DoneDelegate();
        public event DoneDelegate OnDone;

        bool done;

        override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            done = false;
        }

        override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (done || stateInfo.normalizedTime < 1)
            {
                return;
            }
            done = true;
            if (OnDone != null)
            {
                OnDone();
            }
        }
    }
}
