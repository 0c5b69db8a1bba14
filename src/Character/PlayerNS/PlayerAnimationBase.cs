/*
 * Maps weapon, ammo and shot events onto one integer "status" parameter of the animator, and swaps
 * the animator controller when the weapon reports ready. Each enable subscribes to the
 * WeaponManager on this object, the first AmmoManagerBase and the first FacadePlayer found in
 * children; each disable removes those handlers. Subclasses extend OnEnableEvent and
 * OnDisableEvent and call the base versions to keep that pairing. Start also hooks game over to
 * stop the animator and registers with GameRelay, whose OnContinuePlaying call starts it again.
 */
using General.Anim;
using Support.WeaponNS;
using Support.WeaponNS.AmmoNS;
using UnityEngine;
using InPlay.Manager;
using InPlay.Events.Game;
namespace Character.PlayerNS
{
    public class PlayerAnimationBase : MonoBehaviour, IContinuePlaying
    {
        [SerializeField]
        protected Animator animator;
        /// <summary>
        /// Set from the last OnWeaponReady; SetDefaultAnimation reads it, so it stays null until a
        /// weapon has been readied.
        /// </summary>
        IWeapon iWeapon;
        FacadePlayer shotManager;
        protected AmmoManagerBase ammoManager;
        WeaponManager weaponManager;

        protected virtual void OnEnableEvent()
        {
            SetWeaponManager();
            SetAmmoManager();
            SetShotManager();
        }

        protected void SetWeaponManager()
        {
            weaponManager = GetComponent<WeaponManager>();
            // Every enable adds the handler and every disable removes it, so exactly one copy
            // stays attached while the component is active.
            weaponManager.OnWeaponReady += OnSetAnimator;
        }

        protected void DisableWeaponManager()
        {
            weaponManager.OnWeaponReady -= OnSetAnimator;
        }

        protected void SetAmmoManager()
        {
            // If no AmmoManagerBase exists on this object or its children, the result is null and
            // the subscription below throws NullReferenceException.
            ammoManager = GetComponentInChildren<AmmoManagerBase>();
            ammoManager.OnReadyShot += AmmoManager_OnReadyShot;
            ammoManager.OnAmmoEmpty += AmmoManager_OnAmmoEmpty;
            ammoManager.OnReload += OnReload;
        }

        protected void DisableAmmoManager()
        {
            ammoManager.OnReload -= OnReload;
            ammoManager.OnAmmoEmpty -= AmmoManager_OnAmmoEmpty;
            ammoManager.OnReadyShot -= AmmoManager_OnReadyShot;
        }

        protected void SetShotManager()
        {
            shotManager = GetComponentInChildren<FacadePlayer>();
            shotManager.OnShot += OnShot;
        }

        protected void DisableShotManager()
        {
            shotManager.OnShot -= OnShot;
        }

        protected virtual void OnDisableEvent()
        {
            DisableWeaponManager();
            DisableAmmoManager();
            DisableShotManager();
        }

        void OnDisable()
        {
            OnDisableEvent();
        }

        void OnDestroy()
        {
            // Game over disables the animator, and OnContinuePlaying turns it back on; the relay
            // registration in Start is what makes that call. Subscribed once in Start, the game
            // over is heard through a disable and enable too.
            Referee.GameOverReport -= DisableAnimation;
        }

        private void AmmoManager_OnAmmoEmpty()
        {
            SetToEmptyState();
        }

        private void AmmoManager_OnReadyShot()
        {
            SetToIdleState();
        }

        private void OnReload(bool IsCompleted)
        {
            SetToReloadState(IsCompleted);
        }

        protected virtual void Start()
        {
            // Start runs once per component, so this static subscription is added once and only
            // OnDestroy removes it.
            Referee.GameOverReport += DisableAnimation;
            GameRelay.Instance.Register(this);
        }

        protected virtual void OnEnable()
        {
            OnEnableEvent();
        }

        private void OnSetAnimator(IWeapon iWeapon)
        {
            this.iWeapon = iWeapon;
            SetRuntimeAnimator(iWeapon.Animator);
        }

        private void SetRuntimeAnimator(string path)
        {
            // Resources.Load returns null when nothing sits at the path, which leaves the animator
            // with no controller.
            animator.runtimeAnimatorController = GetAnimatorController(path);
        }

        private void SetDefaultAnimation()
        {
            SetRuntimeAnimator(iWeapon.Animator);
        }

        RuntimeAnimatorController GetAnimatorController(string path)
        {
            return Resources.Load<RuntimeAnimatorController>(path);
        }

        protected void SetToIdleState()
        {
            SetAnimation(AnimState.Idle);
        }

        private void SetToShotState()
        {
            SetAnimation(AnimState.Shot);
        }

        private void SetToEmptyState()
        {
            SetAnimation(AnimState.EmptyAmmo);
        }

        /// <summary>
        /// The start and the completion of a reload both set the Reload state; the flag is not
        /// read.
        /// </summary>
        protected void SetToReloadState(bool IsCompleted)
        {
            SetAnimation(AnimState.Reload);
        }

        void SetAnimation(AnimState animState)
        {
            // Every controller loaded per weapon needs an integer parameter named "status"; each
            // AnimState is written as its int value.
            animator.SetInteger("status", (int)animState);
        }

        bool IsPlayAnimState(AnimState state)
        {
            return animator.GetInteger("status") == (int)state;
        }

        void DisableAnimation()
        {
            // Freezes the animator at game over without touching the status value, so it resumes
            // in the same state.
            animator.enabled = false;
        }

        public void OnContinuePlaying()
        {
            animator.enabled = true;
        }

        /// <summary>
        /// Any shot from the facade sets the Shot state; the argument is not used.
        /// </summary>
        public void OnShot(IWeaponManager iWeaponManager)
        {
            SetToShotState();
        }
    }
}
