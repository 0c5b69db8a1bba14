using UnityEngine;

namespace General.Anim
{
    // On an ally's shot state: tells that ally's animator listeners once the shot clip has played to its end.
    public class ShotBehaviourFriend : StateMachineBehaviour
    {
        public delegate void ShotDoneDelegate();
        public event ShotDoneDelegate OnShotDone;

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
            if (OnShotDone != null)
            {
                OnShotDone();
            }
        }
    }
}
