/*
 * Animator state behaviour that raises a static event with true when its state is entered and
 * false when it is left.
 */
using UnityEngine;

namespace General.Anim {
	/// <summary>
	/// Idle behaviour.
	/// this is only called once when the state change
	/// </summary>
	[System.Obsolete]
	public class IdleBehaviour : StateMachineBehaviour {

        public delegate void IdleStart(bool IsIdle);
        /// <summary>
        /// Static, so each subscriber hears every animator that uses this behaviour; the null
        /// checks below skip the call when nobody is subscribed.
        /// </summary>
        public static event IdleStart OnIdleUpdate;
		
		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
            if (OnIdleUpdate != null) {
                OnIdleUpdate(true);
            }
		}

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
            if (OnIdleUpdate != null) {
                OnIdleUpdate(false);
            }
        }
    }

}
