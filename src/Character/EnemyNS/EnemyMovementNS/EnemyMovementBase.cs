/*
 * Shared horizontal movement for enemies. OnEnemyReady stores the character and its
 * screen-converted speed, then calls InitVariables, which subclasses extend to choose the stop
 * point currentRange. Each FixedUpdate, while canMove is set and the enemy is not frozen, the
 * subclass Move runs. Once x drops below the stop's x, OnReachRange runs. Listener callbacks for
 * freezing, zero HP, game break, backward pushes and speed support toggle canMove, isFrozen and
 * the speed bonus.
 */
using UnityEngine;
using Character.EnemyNS.Interface;
using Character.EnemyNS.Enum;
using General.Pool;
using InPlay.Manager.GameEndNS;

namespace Character.EnemyNS.EnemyMovementNS
{
    [RequireComponent(typeof(EnemyTarget))]
    public abstract class EnemyMovementBase : MonoBehaviour, IMovement, IZeroHpListener,
        IGameReportListener, IFreezingListener_Internal, IEnemyListener, IEnemySpeed,
        IBackwardListener_Internal, IRecycle
    {
        [SerializeField] Animator speedEffect;
        /// <summary>
        /// This field hides Component.transform and is only assigned in Start. GetPositionToStop
        /// reads it, so OnEnemyReady must come after Start.
        /// </summary>
        protected Transform transform;
        protected EnemyTarget enemyTarget;
        protected bool canMove;
        protected float speed;
        protected bool isFrozen;
        protected Vector3 currentRange;
        protected ICharacter iCharacter;

        public delegate void MoveDelegate(DirectionEnum direction);

        public event MoveDelegate OnMove;

        protected void MoveReport(DirectionEnum direction)
        {
            if (!ReferenceEquals(OnMove, null))
                OnMove(direction);
        }

        public delegate void ReachTargetDelegate();

        public event ReachTargetDelegate OnReachTarget;

        float extraSpeed = 0;
        bool received;

        protected virtual void Start()
        {
            extraSpeed = 0;
            speedEffect.gameObject.SetActive(false);
            transform = GetComponent<Transform>();
            enemyTarget = GetComponent<EnemyTarget>();
        }


        protected abstract void StartMovement();
        protected abstract void Move();

        protected virtual void InitVariables()
        {
            SetMoveAbitily();
        }


        protected virtual void OnReachRange()
        {
            speedEffect.gameObject.SetActive(false);
            if(!ReferenceEquals(OnReachTarget,null))
                OnReachTarget();
        }

        protected Vector3 GetPositionToStop(float range)
        {
            // The stop x is the gate x plus a fraction of the gate distance. For example, gate x
            // -5, distance 10 and range .5 give x 0. y and z stay at the enemy's current values.
            float distanceFromGate = enemyTarget.DistanceWithGate * range;
            return new Vector3(enemyTarget.GatePos.x + distanceFromGate, transform.position.y, transform.position.z);
        }

        /// <summary>
        /// Reaching is tested as passing below the stop's x, which matches enemies that approach
        /// the gate by decreasing x.
        /// </summary>
        protected virtual bool IsReachRange => transform.position.x < currentRange.x;

        protected bool AllowMove => canMove && !isFrozen;

        protected void FixedUpdate()
        {
            if (AllowMove)
            {
                Move();
                // The reach test runs every step while moving. A subclass that does not clear
                // canMove in OnReachRange gets it again on each later step.
                if (IsReachRange)
                    OnReachRange();
            }
        }

        public virtual void OnBackWard()
        {
            // A frozen enemy is not re-enabled by a backward push.
            if (isFrozen)
                return;

            canMove = true;
        }

        public void OnEnemyReady(ICharacter iEnemy)
        {
            isFrozen = false;
            iCharacter = iEnemy;
            speed = GetHorizontalValue(iEnemy.Speed);
            InitVariables();
        }
        
        float GetHorizontalValue(float value)
        {
            return Utility.ValueConverter.GetHorizontalValue(value);
        }

        public virtual void SetMoveAbitily()
        {
            canMove = true;
        }

        public virtual void StopMoveAbility()
        {
            canMove = false;
        }

        public virtual void OnZeroHp(object sender)
        {
            extraSpeed = 0;
            received = false;
            StopMoveAbility();
            speedEffect.gameObject.SetActive(false);
        }

        public void OnGameBreak()
        {
            StopMoveAbility();
        }

        public void OnStartFreezing()
        {
            isFrozen = true;
            OnStopSpeedSupport();
        }

        public void OnStopFreezing()
        {
            isFrozen = false;
        }

        public void OnExtendEnemy(ICharacter iEnemy)
        {
            iCharacter = iEnemy;
            // Recomputes the base speed for the new character and re-applies any speed bonus in
            // force.
            speed = GetHorizontalValue(iEnemy.Speed) + extraSpeed;
        }

        public void OnReceiveSpeedSupport(float extraSpeed)
        {
            // The effect is only shown if the enemy is moving at that moment, but the bonus
            // applies either way.
            if(AllowMove)
                speedEffect.gameObject.SetActive(true);
            // The bonus is stored converted so that OnStopSpeedSupport can subtract exactly what
            // was added. For example, speed 3 plus bonus 1 gives 4, and stopping returns it to 3.
            this.extraSpeed = GetHorizontalValue(extraSpeed);
            speed += this.extraSpeed;
            received = true;
        }

        public void OnStopSpeedSupport()
        {
            speedEffect.gameObject.SetActive(false);
            speed -= extraSpeed;
            extraSpeed = 0;
        }

        public void Shutdown()
        {
            extraSpeed = 0;
            speedEffect.gameObject.SetActive(false);
        }

        public void Restart()
        {
            isFrozen = false;
        }

        public void OnGameResume()
        {
            // Movement resumes only if the enemy had not yet passed its stop point.
            if (!IsReachRange)
                SetMoveAbitily();
        }
    }
}
