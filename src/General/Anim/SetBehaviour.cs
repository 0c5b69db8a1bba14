using Character.EnemyNS.Enum;
using UnityEngine;

namespace General.Anim
{
    // On a state whose clip ends in another character state (e.g. back to idle): asks for that state once the
    // clip has played to its end.
    public class SetBehaviour : StateMachineBehaviour
    {
        public delegate void SetStateDelegate(StateCharacter state);
        public event SetStateDelegate OnSetState;

        [SerializeField]
        StateCharacter state;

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
            if (OnSetState != null)
            {
                OnSetState(state);
            }
        }
    }
}
