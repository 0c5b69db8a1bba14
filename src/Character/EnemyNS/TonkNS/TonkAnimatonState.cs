/*
 * Drives a tonk enemy's Animator through an integer "status" parameter whose value is picked by
 * whichever state a generic StateMachine enters. Each *_Enter method is a state entry that writes
 * the matching AnimState. A SetBehaviour on the Animator can push states back into the machine,
 * and DieBehaviour instances report the end of the death clip through OnDieAnimComplete. Init must
 * run before the other calls, because it creates the machine and fetches the Animator, while
 * Restart re-enables the Animator and resubscribes for a reused object. Freezing and game breaks
 * pause the Animator by disabling it.
 */
namespace Character.EnemyNS.TonkNS
{
    using UnityEngine;
    using Utility;
    using InPlay.Manager.GameEndNS;
    using General.Anim;
    using General.Pool;
    using Enum;

    using Interface;
    using EnemyExtendableNS;

    [RequireComponent(typeof(EnemyTarget))]
    public class TonkAnimatonState : MonoBehaviour, IAnimationState, IRecycle, IFreezingListener_Internal, IGameReportListener, IExtendListener
    {
        public Animator anim { get; private set; }

        StateMachine<StateCharacter> fsm;
        EnemyTarget enemyTarget;
        DieBehaviour[] dieBehaviours;
        SetBehaviour setBehaviour;


        public event DieAnimCompleteDelegate OnDieAnimComplete;
        public event StateReport OnWalking;
        public event StateReport OnAttack;


        /// <summary>
        /// Shared by every state entry, and the Animator's transitions read this integer.
        /// </summary>
        const string parameter = "status";

        StateCharacter lastState;

        public void OnExtend(EnemyExtendable extendable)
        {
            anim.SetBool("switch", true);
        }

        public void Idle_Enter()
        {
            anim.SetInteger(parameter, (int)AnimState.Idle);
        }

        public void MoveForward_Enter()
        {
            anim.SetInteger(parameter, (int)AnimState.MoveForward);
            AnimatorStateInfo animState = anim.GetCurrentAnimatorStateInfo(0);
            // Replays the current state from a random normalized point between 0 and 1, which puts
            // walking tonks out of step with each other.
            anim.Play(animState.fullPathHash, -1, Random.Range(0.0f, 1.0f));
        }

        public void MoveBackward_Enter()
        {
            anim.SetInteger(parameter, (int)AnimState.MoveBackward);
        }

        public void Attack_Enter()
        {
            anim.SetInteger(parameter, (int)AnimState.Attack);
        }

        public void Die_Enter()
        {
            SetToDie(AnimState.Die);
        }

        public void Burnt_Enter()
        {
            SetToDie(AnimState.Burned);
        }

        void SetToDie(AnimState state)
        {

            // The death clip must play even if freezing or a game break disabled the Animator.
            if (!anim.enabled)
            {
                anim.enabled = true;
            }

            anim.SetInteger(parameter, (int)state);
        }

        void SetState(StateCharacter characterState)
        {
            // Remembering the state lets SetToPreviousState return to it later.
            lastState = characterState;
            fsm.ChangeState(characterState);
        }

        void DieAnimComplete()
        {
            // Unsubscribes before notifying, so a death clip that reports twice raises the event
            // only once.
            DisableEvents();
            if (OnDieAnimComplete != null)
            {
                OnDieAnimComplete();
            }
        }

        void EnableEvents()
        {
            dieBehaviours = anim.GetBehaviours<DieBehaviour>();

            for (int i = 0; i < dieBehaviours.Length; i++)
            {
                // Drops the subscription left by a life that ended without its die animation.
                dieBehaviours[i].OnDone -= DieAnimComplete;
                dieBehaviours[i].OnDone += DieAnimComplete;
            }

            // GetBehaviour returns null when the controller has no SetBehaviour, which is why the
            // check follows.
            setBehaviour = anim.GetBehaviour<SetBehaviour>();
            if (!ReferenceEquals(setBehaviour, null))
            {
                setBehaviour.OnSetState += SetState;
            }
        }

        void DisableEvents()
        {
            for (int i = 0; i < dieBehaviours.Length; i++)
            {
                dieBehaviours[i].OnDone -= DieAnimComplete;
            }

            if (!ReferenceEquals(setBehaviour, null))
            {
                setBehaviour.OnSetState -= SetState;
            }
        }

        public void OnStartFreezing()
        {
            anim.enabled = false;
        }

        public void OnStopFreezing()
        {
            anim.enabled = true;
        }

        public void OnGameBreak()
        {
            anim.enabled = false;
        }

        public void OnGameResume()
        {
            anim.enabled = true;
        }

        public void Restart()
        {
            if (ReferenceEquals(anim, null))
            {
                anim = GetComponent<Animator>();
            }

            // Turns the Animator back on in case a freeze or game break left it off before reuse.
            anim.enabled = true;
            EnableEvents();
        }

        public void Shutdown()
        {
        }

        public void Init()
        {
            fsm = StateMachine<StateCharacter>.Initialize(this);
            enemyTarget = GetComponent<EnemyTarget>();
            anim = GetComponent<Animator>();
            EnableEvents();
        }

        public void OnReceiveCharacterState(StateCharacter state)
        {
            lastState = state;
            fsm.ChangeState(state);
        }

        public void SetToPreviousState()
        {
            // Re-enters the remembered state and reruns its entry method; OnReceiveCharacterState
            // and SetState both update that state.
            fsm.ChangeState(lastState);
        }

        public delegate void DieAnimCompleteDelegate();

        public delegate void StateReport();

    }
}
