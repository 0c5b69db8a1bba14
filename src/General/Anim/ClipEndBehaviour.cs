using UnityEngine;

namespace General.Anim
{
    // A state behaviour that acts once each time its state's clip has played to its end.
    public abstract class ClipEndBehaviour : StateMachineBehaviour
    {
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
            OnClipEnd();
        }

        protected abstract void OnClipEnd();
    }
}
