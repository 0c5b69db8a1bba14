/*
 * Fans events from one enemy's HP, movement, attack, extension and death-animation components out
 * to every component on the same object that implements the matching listener interface; for
 * attack and extension, listeners on child objects are included too. Awake gathers the listeners
 * and components and then subscribes, and OnDestroy unsubscribes. Referee's game over, win and
 * break reports are forwarded as OnGameBreak to game-report listeners, and the enemy is destroyed
 * through GameObjectUtil when play continues.
 */
namespace Character.EnemyNS
{
    using UnityEngine;

    using Interface;

    using General.Pool;

    using InPlay.Manager.GameEndNS;

    using InPlay.Manager;

    using EnemyAttackNS;
    using EnemyExtendableNS;
    using EnemyMovementNS;



    /// <summary>
    /// Both required components are added together with this one, so the HP and animation relays
    /// always have a source.
    /// </summary>
    [RequireComponent(typeof(EnemyHp))]
    [RequireComponent(typeof(EnemyAnimatonState))]
    public class InternalEnemyRelay : MonoBehaviour
    {
        /// <summary>
        /// The listener arrays are filled once in Awake, so components added later are not reached.
        /// </summary>
        IZeroHpListener[] zeroListeners;
        IDeathListener[] dieListeners;
        IChangeHP[] changeHPListeners;
        IAttackListener[] attackListeners;
        IGameReportListener[] disableListeners;
        IExtendListener[] switchesListeners;
        IMovementListener[] movementListeners;
        IReachTargetListener[] reachTargetListeners;


        IEnemyGetShotListener_Internal[] iShotListener;

        EnemyHp enemyHP;
        EnemyAttackBase enemyAttack;
        EnemyExtendable enemyExtenable;
        EnemyAnimatonState enemyAnimation;
        EnemyMovementBase enemyMovementBase;


        void Awake()
        {
            InitializeListeners();
            // Components must be found before EnableEvents, which subscribes only to the ones that
            // are present.
            InitializeComponent();
            EnableEvents();
        }

        void InitializeListeners()
        {
            iShotListener = GetComponents<IEnemyGetShotListener_Internal>();
            changeHPListeners = GetComponents<IChangeHP>();

            dieListeners = GetComponents<IDeathListener>();
            zeroListeners = GetComponents<IZeroHpListener>();
            // Attack and extend listeners are also searched on child objects, while the rest are
            // searched only on this object.
            attackListeners = GetComponentsInChildren<IAttackListener>();
            disableListeners = GetComponents<IGameReportListener>();
            switchesListeners = GetComponentsInChildren<IExtendListener>();
            movementListeners = GetComponents<IMovementListener>();
            reachTargetListeners = GetComponents<IReachTargetListener>();
        }

        void InitializeComponent()
        {
            enemyHP = GetComponent<EnemyHp>();
            enemyAttack = GetComponent<EnemyAttackBase>();
            enemyExtenable = GetComponent<EnemyExtendable>();
            enemyAnimation = GetComponent<EnemyAnimatonState>();
            enemyMovementBase = GetComponent<EnemyMovementBase>();
        }

        void EnableEvents()
        {
            // Each source apart from the two required components is optional, and a missing one is
            // simply not subscribed.
            if (!ReferenceEquals(enemyHP, null))
            {
                enemyHP.OnChangeHp += InternalEnemyRelay_OnChangeHp;
                enemyHP.OnZeroHp += InternalEnemyRelay_OnZeroHp;
            }

            if (!ReferenceEquals(enemyMovementBase, null))
            {
                // Movement direction and target arrival both go only to listeners on this object.
                enemyMovementBase.OnMove += InternalEnemyRelay_MovementListener;
                enemyMovementBase.OnReachTarget += InternalEnemyRelay_ReachTargetListener;
            }

            if(!ReferenceEquals(enemyAnimation, null))
            {
                enemyAnimation.OnDieAnimComplete += InternalEnemyRelay_OnDeadListener;
            }

            if (!ReferenceEquals(enemyAttack, null))
            {
                enemyAttack.OnStartAttack += InternalEnemyRealy_OnAttack;
            }

            if (!ReferenceEquals(enemyExtenable, null))
            {
                enemyExtenable.OnExtend += InternalEnemyRelay_OnExtend;
            }

            // All three end reports share one handler, so listeners cannot tell a game over, a win
            // and a break apart.
            Referee.GameOverReport += InternalEnemyRelay_GameEnd;
            Referee.GameWinReport += InternalEnemyRelay_GameEnd;
            Referee.GameBreakReport += InternalEnemyRelay_GameEnd;

            // The Referee events are static, so a destroyed enemy would still be called without
            // the matching removal in DisableEvents.
            Referee.ContinuePlayingReport += DestroyEnemy;
        }

        void DisableEvents()
        {
            if (!ReferenceEquals(enemyHP, null))
            {
                enemyHP.OnChangeHp -= InternalEnemyRelay_OnChangeHp;
                enemyHP.OnZeroHp -= InternalEnemyRelay_OnZeroHp;
            }

            if (!ReferenceEquals(enemyMovementBase, null))
            {
                enemyMovementBase.OnMove -= InternalEnemyRelay_MovementListener;
                enemyMovementBase.OnReachTarget -= InternalEnemyRelay_ReachTargetListener;
            }

            Referee.GameOverReport -= InternalEnemyRelay_GameEnd;
            Referee.GameWinReport -= InternalEnemyRelay_GameEnd;
            Referee.GameBreakReport -= InternalEnemyRelay_GameEnd;

            Referee.ContinuePlayingReport -= DestroyEnemy;

            if (!ReferenceEquals(enemyAttack, null))
            {
                enemyAttack.OnStartAttack -= InternalEnemyRealy_OnAttack;
            }

            if (!ReferenceEquals(enemyExtenable, null))
            {
                enemyExtenable.OnExtend -= InternalEnemyRelay_OnExtend;
            }

            if (!ReferenceEquals(enemyAnimation, null))
            {
                enemyAnimation.OnDieAnimComplete -= InternalEnemyRelay_OnDeadListener;
            }


        }

        void DestroyEnemy()
        {
            // Runs on ContinuePlayingReport and removes every enemy that holds this relay when
            // play continues.
            GameObjectUtil.Instance.Destroy(gameObject);
        }

        void InternalEnemyRelay_ReachTargetListener()
        {
            if (ReferenceEquals(reachTargetListeners, null)) { return; }

            for (int i = 0; i < reachTargetListeners.Length; i++)
            {
                reachTargetListeners[i].OnReachTarget();
            }
        }

        void InternalEnemyRelay_MovementListener(Enum.DirectionEnum direction)
        {
            if (ReferenceEquals(movementListeners, null)) { return; }
            for (int i = 0; i < movementListeners.Length; i++)
            {
                movementListeners[i].OnMove(direction);
            }
        }

        void InternalEnemyRelay_OnExtend(EnemyExtendable extendable)
        {
            if(switchesListeners == null) { return; }

            for (int i = 0; i < switchesListeners.Length; i++)
            {
                switchesListeners[i].OnExtend(extendable);
            }
        }

        void InternalEnemyRelay_GameEnd()
        {
            if (disableListeners == null) { return; }

            for (int i = 0; i < disableListeners.Length; i++)
            {
                // Every end report becomes OnGameBreak, and no resume is sent from here.
                disableListeners[i].OnGameBreak();
            }
        }

        void InternalEnemyRealy_OnAttack()
        {
            if (ReferenceEquals(attackListeners, null)) { return; }

            for (int i = 0; i < attackListeners.Length; i++)
            {
                attackListeners[i].OnAttack();
            }
        }

        /// <summary>
        /// Death listeners hear only when the animation component reports the end of the die
        /// animation, not when HP reaches zero.
        /// </summary>
        void InternalEnemyRelay_OnDeadListener()
        {
            if (ReferenceEquals(dieListeners, null)) { return; }

            for (int i = 0; i < dieListeners.Length; i++)
            {
                dieListeners[i].OnDeath();
            }
        }

        void InternalEnemyRelay_OnZeroHp(EnemyHp sender)
        {
            // OnDestroy sets this array to null, so an event raised after destruction does nothing
            // here.
            if (ReferenceEquals(zeroListeners, null)) { return; }

            for (int i = 0; i < zeroListeners.Length; i++)
            {
                // Passes the EnemyHp as sender, and TonkController casts it back to EnemyHp and
                // keeps it.
                zeroListeners[i].OnZeroHp(sender);
            }
        }

        void InternalEnemyRelay_OnChangeHp(float defaultHp, float currentHP)
        {
            if (ReferenceEquals(changeHPListeners, null)) { return; }

            for (int i = 0; i < changeHPListeners.Length; i++)
            {
                // Both values pass straight through, and listeners derive any ratio themselves.
                changeHPListeners[i].OnChangeHP(defaultHp, currentHP);
            }
        }

        void OnDestroy()
        {
            // Unsubscribing from the static Referee events matters most, because those events
            // outlive this object.
            DisableEvents();

            // Clearing these arrays makes the zero-HP, death and HP-change relays return early if
            // those events are raised afterwards.
            zeroListeners = null;
            dieListeners = null;
            changeHPListeners = null;
        }
    }
}
