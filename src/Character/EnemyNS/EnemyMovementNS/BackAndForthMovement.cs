/*
 * Enemy walk that can pick a new stopping point after being shot. SetupRange turns each attack
 * range into a stop position and picks one at random. StartMovement chooses the direction from x
 * alone: forward when the enemy's x is at or past the target's, otherwise backward toward
 * firstPosition until its x reaches the target. Reaching a stop allows one reposition, which
 * OnGetShot spends unless frozen.
 */
using UnityEngine;
using Character.EnemyNS.Enum;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS.EnemyMovementNS
{
    public class BackAndForthMovement:WalkMovement ,IEnemyGetShotListener_Internal
    {
        private bool alloMovePosition;

        bool IsMovingForward;
        private Vector3 firstPosition;

        protected override void SetupRange()
        {
            float[] ranges = iCharacter.RangesAttack;
            attackPositions = new Vector3[ranges.Length];
            for (int i = 0; i < attackPositions.Length; i++)
            {
                attackPositions[i] = GetPositionToStop(ranges[i]);
            }
            currentRange = RandomAttackPosition;
        }

        protected override void InitVariables()
        {
            base.InitVariables();
            alloMovePosition = false;
            // x comes from Resolution.PixelPerfectCamera.Right, and y and z from where the enemy
            // is at this point.
            firstPosition = new Vector3(Resolution.PixelPerfectCamera.Right, transform.position.y, transform.position.z);
        }

        protected override void StartMovement()
        {
            // E.g. an enemy at x 3 with a new target at x 5 gets false and walks back until x
            // reaches 5.
            IsMovingForward = transform.position.x >= currentRange.x;
            DirectionEnum direction = (IsMovingForward) ? DirectionEnum.Forward : DirectionEnum.Backward;
            MoveReport(direction);
        }

        protected override void OnReachRange()
        {
            base.OnReachRange();
            alloMovePosition = true;
        }

        protected sealed override bool IsReachRange
        {
            get
            {
                if (IsMovingForward) { return base.IsReachRange; }
                return transform.position.x >= currentRange.x;
            }
        }

        protected sealed override Vector2 Direction
        {
            get
            {
                if (IsMovingForward) { return base.Direction; }
                // Points from the enemy toward firstPosition rather than toward the target, whose
                // x IsReachRange checks instead.
                return (Vector2)(firstPosition - transform.position);
            }
        }

        private void MoveAttackPosition()
        {
            alloMovePosition = false;
            currentRange = RandomAttackPosition;
            SetMoveAbitily();
        }

        public override void SetMoveAbitily()
        {
            base.SetMoveAbitily();
            // Walking to a stop; OnReachRange allows the next reposition.
            alloMovePosition = false;
        }

        public override void StopMoveAbility()
        {
            base.StopMoveAbility();
            // Stopping also spends the reposition, so a shot while stopped does nothing until the
            // next stop is reached.
            alloMovePosition = false;
        }

        public void OnGetShot()
        {
            // One reposition per stop: MoveAttackPosition clears the flag, and only OnReachRange
            // sets it again.
            if (alloMovePosition && !isFrozen)
            {
                MoveAttackPosition();
            }
        }
    }
}
