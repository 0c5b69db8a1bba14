using UnityEngine;

namespace General.Anim
{
    // On the player's shot state: tells every listener (static event) once the shot clip has played to its end.
    public class ShotBehaviour : StateMachineBehaviour
    {
        public delegate void ShotDoneDelegate();
        public static event ShotDoneDelegate OnShotDone;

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
