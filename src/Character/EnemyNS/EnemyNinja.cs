/*
 * Cycles a ninja enemy through hiding and reappearing. After appearTime, and once it is not
 * frozen, dead or in a finished game, it reports a Jump.Up to its jump listeners. When the
 * animator's jump-up state exits, the ninja hides its sprite and collider, raises OnAppear(false),
 * tells intonjutsu listeners it is vanishing, and starts the disappear timer. That timer reports
 * Jump.Down; entering the jump-down state shows the ninja again, and leaving it ends the
 * intonjutsu and restarts the appear timer. The cycle depends on the animator's jump behaviours
 * firing these callbacks.
 */
using UnityEngine;
using System.Collections;
using General.Pool;
using Character.EnemyNS.Interface;
using Character.EnemyNS.Enum;
using General.Anim;
using InPlay.Manager.GameEndNS;

namespace Character.EnemyNS
{
    internal class EnemyNinja : MonoBehaviour, IRecycle,
        IEnemyListener, IFreezingListener_Internal, IZeroHpListener, IGameReportListener
    {
        /// <summary>
        /// Seconds the ninja stays visible before jumping up.
        /// </summary>
        [SerializeField] float appearTime;
        /// <summary>
        /// Seconds it stays hidden before jumping down.
        /// </summary>
        [SerializeField] float disAppearTime;
        IIntonjustuListener[] intonjutsuListener;
        SpriteRenderer spriteRenderer;
        Collider2D collider;
        /// <summary>
        /// Raised with false when the ninja vanishes and with true when it shows again.
        /// </summary>
        public static event NinjaDelegate OnAppear;
        ICharacter iCharacter;
        IJumpListener[] jumpListeners;
        OnJumpUpBehaviour jumpUpBehaviour;
        OnJumpDownBehaviour jumpDownBehaviour;
        Animator animator;
        bool isFrozen;
        System.Collections.IEnumerator appearMode;
        System.Collections.IEnumerator disappearMode;
        [SerializeField] bool zeroHp = false;
        bool gameEnd = false;

        public delegate void NinjaDelegate(ICharacter iCharacter, bool appear);

        private void Awake()
        {
            intonjutsuListener = GetComponentsInChildren<IIntonjustuListener>();
            jumpListeners = GetComponentsInChildren<IJumpListener>();
        }

        // Use this for initialization
        void Start()
        {
            Initialize();
            EnableEvent();
            OnAppearMode();
        }

        private void Initialize()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            collider = GetComponent<Collider2D>();
            animator = GetComponent<Animator>();
            jumpUpBehaviour = animator.GetBehaviour<OnJumpUpBehaviour>();
            jumpDownBehaviour = animator.GetBehaviour<OnJumpDownBehaviour>();
            zeroHp = false;
            gameEnd = false;
        }

        void EnableEvent()
        {
            // The behaviours are fetched again here because Restart calls this after
            // re-initialising.
            jumpUpBehaviour = animator.GetBehaviour<OnJumpUpBehaviour>();
            jumpDownBehaviour = animator.GetBehaviour<OnJumpDownBehaviour>();
            jumpUpBehaviour.OnJumpUpExit += OnJumpUpExit;
            jumpDownBehaviour.OnJumpDownEnter += OnJumpDownEnter;
            jumpDownBehaviour.OnJumpDownExit += OnJumpDownExit;
        }

        private void OnAppearMode()
        {
            // Any running appear timer is stopped first, so only one runs at a time.
            if (!ReferenceEquals(appearMode, null))
                StopCoroutine(appearMode);
            appearMode = OnAppearModeIEnumerator();
            StartCoroutine(appearMode);
        }

        private void OnDisappearMode()
        {
            if (!ReferenceEquals(disappearMode, null))
                StopCoroutine(disappearMode);
            disappearMode = OnDisapperModeIEnumerator();
            StartCoroutine(disappearMode);
        }

        private System.Collections.IEnumerator OnDisapperModeIEnumerator()
        {
            // Unlike the appear timer, this one does not wait for freezing or death before
            // reporting.
            yield return new WaitForSeconds(disAppearTime);
            JumpReport(Jump.Down);
        }

        System.Collections.IEnumerator OnAppearModeIEnumerator()
        {
            yield return new WaitForSeconds(appearTime);
            // The appear timer holds the jump while frozen, dead or after the game ends, and jumps
            // as soon as all three clear.
            while (isFrozen || zeroHp || gameEnd)
            {
                yield return null;
            }
            JumpReport(Jump.Up);
        }

        private void JumpReport(Jump jump)
        {
            if (ReferenceEquals(jumpListeners, null))
                return;

            for (int i = 0; i < jumpListeners.Length; i++)
                jumpListeners[i].OnJump(jump);
        }



        void OnJumpUpExit()
        {
            // A dead ninja, or one in a finished game, stays visible and the hide cycle ends here.
            if (zeroHp || gameEnd)
                return;

            spriteRenderer.enabled = false;
            collider.enabled = false;
            if (!ReferenceEquals(OnAppear, null))
                OnAppear(iCharacter, false);

            // Listeners such as NinjaMovement relocate the ninja while it is hidden.
            OnIntonJutsuListen(true);
            OnDisappearMode();
        }

        void OnJumpDownEnter()
        {
            // Only the end of the game blocks reappearing.
            if (gameEnd)
                return;

            spriteRenderer.enabled = true;
            collider.enabled = true;
            if (!ReferenceEquals(OnAppear, null))
                OnAppear(iCharacter, true);
        }

        void OnJumpDownExit()
        {
            if (gameEnd)
                return;

            // Listeners such as EnemySpriteOrder recompute their order for the new position.
            OnIntonJutsuListen(false);
            OnAppearMode();
        }

        void OnIntonJutsuListen(bool intonJutsu)
        {
            if (ReferenceEquals(intonjutsuListener, null))
                return;

            for (int i = 0; i < intonjutsuListener.Length; i++)
                intonjutsuListener[i].OnIntonjutsu(intonJutsu);
        }

        public void Restart()
        {
            Initialize();
            EnableEvent();
            OnAppearMode();
        }

        public void Shutdown()
        {
            // These removals pair with the subscriptions that Restart adds again through
            // EnableEvent.
            jumpUpBehaviour.OnJumpUpExit -= OnJumpUpExit;
            jumpDownBehaviour.OnJumpDownEnter -= OnJumpDownEnter;
            jumpDownBehaviour.OnJumpDownExit -= OnJumpDownExit;
        }

        public void OnEnemyReady(ICharacter iEnemy)
        {
            iCharacter = iEnemy;
        }

        public void OnExtendEnemy(ICharacter iEnemy)
        {
            iCharacter = iEnemy;
        }

        public void OnStartFreezing()
        {
            isFrozen = true;
        }

        public void OnStopFreezing()
        {
            isFrozen = false;
        }

        public void OnZeroHp(object sender)
        {
            zeroHp = true;
        }

        public void OnGameBreak()
        {
            gameEnd = true;
        }
    }
}
