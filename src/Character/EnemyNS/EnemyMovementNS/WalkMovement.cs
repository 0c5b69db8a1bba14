/*
 * Moves a ground enemy in a straight line toward its movement target until it passes a randomly
 * chosen attack stop, then reports and stops. Stops come from the character's RangesAttack, one
 * per range. After zero HP, a backward push is passed on to the zero-HP listeners instead of
 * moving the enemy again.
 */
using UnityEngine;
using Character.EnemyNS.Enum;

namespace Character.EnemyNS.EnemyMovementNS
{
    public class WalkMovement : EnemyMovementBase
    {

        protected bool zeroHP = false;
        private IZeroHPListener_Internal[] listeners;
        protected Vector3[] attackPositions;
        protected override void Start()
        {
            base.Start();
        }

        protected override void InitVariables()
        {
            base.InitVariables();
            zeroHP = false;
            SetupRange();
        }

        protected override void StartMovement()
        {
            MoveReport(DirectionEnum.Forward);
        }

        protected override void OnReachRange()
        {
            base.OnReachRange();
            StopMoveAbility();
        }

        protected sealed override void Move()
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so speed is in units per
            // second. Direction is normalized, so distance to the target does not change the pace.
            transform.Translate(Direction.normalized * speed * Time.deltaTime, Space.World);
        }


        private void Awake()
        {
            // Collected in Awake so that OnZeroReport can reach them whenever a push arrives.
            listeners = GetComponents<IZeroHPListener_Internal>();
        }

        private void OnZeroReport()
        {
            if (ReferenceEquals(listeners, null))
                return;
            for (int i = 0; i < listeners.Length; i++)
                listeners[i].OnGetZeroHP();
        }

        protected virtual Vector2 Direction =>
            (Vector2)enemyTarget.MovementTarget - (Vector2)transform.position;

        protected virtual void SetupRange()
        {
            SetAttackPosition();
            // One stop is picked at random from all the ranges, for example either the 0.3 or the
            // 0.6 position for ranges {0.3, 0.6}.
            currentRange = RandomAttackPosition;
        }

        protected void SetAttackPosition()
        {
            float[] ranges = iCharacter.RangesAttack;
            attackPositions = new Vector3[ranges.Length];
            for (int i = 0; i < attackPositions.Length; i++)
                attackPositions[i] = GetPositionToStop(ranges[i]);
        }

        protected Vector3 RandomAttackPosition => attackPositions[Random.Range(0, attackPositions.Length)];


        public override void SetMoveAbitily()
        {
            base.SetMoveAbitily();
            // Re-enabling movement also reports the Forward direction to OnMove subscribers.
            StartMovement();
        }


        public override void OnZeroHp(object sender)
        {
            base.OnZeroHp(sender);
            zeroHP = true;
        }

        public override void OnBackWard()
        {
            if (zeroHP)
            {
                // A dead enemy that is pushed back reports zero HP to its listeners, such as
                // EnemyStateController, instead of moving.
                OnZeroReport();
                return;
            }
            base.OnBackWard();
        }
    }
}
