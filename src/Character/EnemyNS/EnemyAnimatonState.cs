/*
 * Drives an enemy's Animator from character states. OnReceiveCharacterState hands each state to a
 * StateMachine, and each method with an _Enter suffix writes its AnimState into the integer
 * "status" parameter. DieBehaviour state behaviours signal the end of the die animation, which is
 * passed on as OnDieAnimComplete. Init must run once before use, and Restart readies a reused
 * object by re-enabling the Animator, resetting its speed and subscribing to the die callbacks
 * again.
 */
using Character.EnemyNS.Enum;
using Character.EnemyNS.Interface;
using Utility;
using UnityEngine;
using General.Anim;
using General.Pool;
using Character.EnemyNS.EnemyExtendableNS;

namespace Character.EnemyNS
{
    [RequireComponent(typeof(Animator))]
    public class EnemyAnimatonState : MonoBehaviour, IAnimationState, IRecycle, IExtendListener
    {
        public delegate void DieAnimCompleteDelegate();
        public event DieAnimCompleteDelegate OnDieAnimComplete;

        const string parameter = "status";

        public Animator anim { get; private set; }

        /// <summary>
        /// 상태 변수
        /// </summary>
        StateMachine<StateCharacter> fsm;
        DieBehaviour[] dieBehaviours;

        public void Init()
        {
            fsm = StateMachine<StateCharacter>.Initialize(this);
            // Must be fetched before EnableEvents, because that method reads the behaviours from
            // this Animator.
            anim = GetComponent<Animator>();
            // Die callbacks are subscribed here and again in Restart; each subscribe first drops the
            // one left by a life that ended without its die animation.
            EnableEvents();
        }

        public void OnExtend(EnemyExtendable extendable)
        {
            // Sets the Animator's "switch" bool; nothing in this class sets it back to false.
            anim.SetBool("switch", true);
        }

        public void OnReceiveCharacterState(StateCharacter state)
        {
            fsm.ChangeState(state);
        }

        public void Idle_Enter()
        {
            anim.SetInteger(parameter, (int)AnimState.Idle);
        }

        public void MoveForward_Enter()
        {
            anim.SetInteger(parameter, (int)AnimState.MoveForward);
            AnimatorStateInfo animState = anim.GetCurrentAnimatorStateInfo(0);
            // Restarts at a random point of the clip, so groups of walkers fall out of step.
            anim.Play(animState.fullPathHash, -1, Random.Range(0f, 1f));
        }

        public void MoveBackward_Enter()
        {
            SetAnimState(AnimState.MoveBackward);
        }

        public void Attack_Enter()
        {
            SetAnimState(AnimState.Attack);
        }

        public void Shock_Enter()
        {
            SetAnimState(AnimState.Shock);
        }

        public void Die_Enter()
        {
            SetAnimState(AnimState.Die);
        }

        public void Burnt_Enter()
        {
            SetAnimState(AnimState.Burned);
        }

        public void Freezed_Enter()
        {
            SetAnimState(AnimState.Freeze);
        }

        public void JumpUp_Enter()
        {
            SetAnimState(AnimState.JumpUp);
        }

        public void JumpDown_Enter()
        {
            SetAnimState(AnimState.JumpDown);
        }

        void SetAnimState(AnimState state)
        {
            // Only Die and Shock turn a disabled Animator back on; any other state sent while it
            // is off only sets the parameter, which shows once something enables it.
            if (!anim.enabled & ((state == AnimState.Die) || (AnimState.Shock == state)))
            {
                anim.enabled = true;
            }
            anim.SetInteger(parameter, (int)state);
        }


        void DieAnimComplete()
        {
            // Unsubscribes before raising, so further OnDone signals are ignored until
            // EnableEvents runs again.
            DisableEvents();
            if (OnDieAnimComplete != null)
            {
                OnDieAnimComplete();
            }
        }

        void EnableEvents()
        {
            // Cached so DisableEvents removes from the same behaviours, which is why DisableEvents
            // needs EnableEvents to have run first.
            dieBehaviours = anim.GetBehaviours<DieBehaviour>();
            for (int i = 0; i < dieBehaviours.Length; i++)
            {
                // Removing before adding keeps one subscription per behaviour, however often this
                // runs.
                dieBehaviours[i].OnDone -= DieAnimComplete;
                dieBehaviours[i].OnDone += DieAnimComplete;
            }
        }

        void DisableEvents()
        {
            for (int i = 0; i < dieBehaviours.Length; i++)
            {
                dieBehaviours[i].OnDone -= DieAnimComplete;
            }
        }

        public void Restart()
        {
            // Restart may come before Start, which is where anim is otherwise fetched.
            if (ReferenceEquals(anim, null))
            {
                anim = GetComponent<Animator>();
            }
            anim.enabled = true;
            // Restores normal playback speed for the new life.
            anim.speed = 1;
            EnableEvents();
        }

        public void Shutdown()
        {
        }

        void Start()
        {
            anim = GetComponent<Animator>();
        }
    }
}
