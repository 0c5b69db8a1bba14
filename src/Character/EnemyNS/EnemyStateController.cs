/*
 * Turns enemy events into animation states. Movement, attack, idle, jump, shock, freeze and death
 * callbacks, plus the animator's SetBehaviour, all end in SetState, which forwards the state to
 * IAnimationState and records it in a StateMemento. Once zeroHp is set, most callbacks are ignored
 * and the SetBehaviour subscription is dropped, so Die is not overwritten; Restart clears the
 * flag, subscribes again and returns to MoveForward.
 */
using UnityEngine;
using General.Pool;
using General.Anim;
using Character.EnemyNS.Interface;
using Character.EnemyNS.Enum;
using InPlay.Manager.GameEndNS;

namespace Character.EnemyNS
{
    [RequireComponent(typeof(EnemyAnimatonState))]
    public class EnemyStateController : MonoBehaviour, IZeroHpListener, IAttackListener, IShockListener_Internal,
        IRecycle, IIdleInvoker, IMovementListener, IFreezingListener_Internal, IJumpListener,
        IBackwardListener_Internal, IZeroHPListener_Internal, IGameReportListener
    {
        private bool zeroHp;
        private Animator anim;
        /// <summary>
        /// Keeps the current and previous states, which shock and freeze use to restore what was
        /// playing.
        /// </summary>
        private StateMemento stateMemento;
        private SetBehaviour setBehaviour;
        private IAnimationState animationState;

        private void Start()
        {
            stateMemento = new StateMemento();
            anim = GetComponent<Animator>();
            setBehaviour = anim.GetBehaviour<SetBehaviour>();
            EnableEvent();
            zeroHp = false;
            animationState = GetComponent<IAnimationState>();
            animationState.Init();
        }

        private void EnableEvent()
        {
            setBehaviour = GetComponent<Animator>().GetBehaviour<SetBehaviour>();
            // Animator state changes that raise OnSetState go through SetState, so they are
            // recorded like any other state.
            if (!ReferenceEquals(setBehaviour, null))
                setBehaviour.OnSetState += SetState;
        }

        private void DisableEvent()
        {
            if (!ReferenceEquals(setBehaviour, null))
                setBehaviour.OnSetState -= SetState;
        }

        private void SetToPreviousState()
        {
            SetState(stateMemento.Previous);
        }

        private void SetState(StateCharacter state)
        {
            animationState.OnReceiveCharacterState(state);
            stateMemento.Save(state);
        }

        private void SetFirstState()
        {
            SetState(StateCharacter.MoveForward);
        }

        public void OnMove(DirectionEnum direction)
        {
            if (zeroHp)
                return;

            // Any direction other than Forward maps to MoveBackward.
            StateCharacter state = direction == DirectionEnum.Forward ? StateCharacter.MoveForward : StateCharacter.MoveBackward;
            SetState(state);
        }

        public void OnAttack()
        {
            if (zeroHp)
                return;

            SetState(StateCharacter.Attack);
        }

        public void OnZeroHp(object sender)
        {
            zeroHp = true;
            SetState(StateCharacter.Die);
            // Unsubscribing stops the animator from replacing Die afterwards. OnGetZeroHP does the
            // same for deaths reported through a backward push.
            DisableEvent();
        }

        public void OnGetZeroHP()
        {
            zeroHp = true;
            SetState(StateCharacter.Die);
            DisableEvent();
        }

        public void Restart()
        {
            zeroHp = false;
            EnableEvent();
            SetFirstState();
        }

        public void Shutdown()
        {
        }

        public void OnIdle()
        {
            SetState(StateCharacter.Idle);
        }

        public void OnBackWard()
        {
            SetState(StateCharacter.MoveForward);
        }

        public void OnStartShocked()
        {
            if (zeroHp)
                return;

            // Shock goes straight to the animation without being saved, so Current still holds the
            // state to return to.
            animationState.OnReceiveCharacterState(StateCharacter.Shock);
        }

        public void OnStopShocked()
        {
            if (zeroHp)
                return;

            SetState(stateMemento.Current);
        }

        /// <summary>
        /// Freezed is saved first, so Previous holds the state from before the freeze. The animator
        /// is then disabled to hold the current frame. A dead enemy keeps its Die state.
        /// </summary>
        public void OnStartFreezing()
        {
            if (zeroHp)
                return;

            SetState(StateCharacter.Freezed);
            anim.enabled = false;
        }

        public void OnStopFreezing()
        {
            // The animator is re-enabled before the death check, so an enemy that died while
            // frozen can play its Die state.
            anim.enabled = true;
            if (zeroHp)
                return;

            // For example, MoveForward then Freezed leaves Previous at MoveForward, which is
            // restored here.
            SetToPreviousState();
        }

        public void OnJump(Jump jump)
        {
            // Jumps are not gated by zeroHp.
            StateCharacter state = jump == Jump.Up ? StateCharacter.JumpUp : StateCharacter.JumpDown;
            SetState(state);
        }

        public void OnGameBreak()
        {
            // Looked up here, as the game may break before this enemy's Start.
            GetComponent<Animator>().enabled = false;
        }

        public void OnGameResume()
        {
        }
    }
}
