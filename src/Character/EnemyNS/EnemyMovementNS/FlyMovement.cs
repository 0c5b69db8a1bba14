/*
 * Makes a flying enemy patrol horizontally between its attack stop and a turn point while bobbing
 * up and down. InitVariables rolls the wave shape, speeds and patrol bounds, and Move then steps x
 * by a fixed amount each physics step and computes y from a wave. CheckNextMove reverses direction
 * at either end and picks a new random turn point each time the stop is reached. The base
 * OnReachRange is not overridden to stop movement, so the enemy keeps patrolling after it reports
 * reaching its target.
 */
using UnityEngine;
using InPlay.Manager;
using Character.EnemyNS.Enum;
using Resolution;
using Utility;

namespace Character.EnemyNS.EnemyMovementNS
{
    [RequireComponent(typeof(EnemyAnimatonState))]
    public class FlyMovement : EnemyMovementBase
    {


        /// <summary>
        /// Each FixedUpdate adds speed times this constant to x. For example, speed 5 moves 0.1
        /// units per step.
        /// </summary>
        const float frameSpeed = .02f;
        float motionValue;
        const float flyHeight = 2f;
        float verticalTranslation;

        float horizontalSpeed;
        float verticalSpeed;
        float amplitude;
        private Vector3 pathPosition;
        private bool moveLeft;
        private float stopX;
        private float turnX;
        private Vector2 turnXRange;

        private float movement;
        private bool useSin;

        protected override void InitVariables()
        {
            base.InitVariables();
            SetSupportData();
            // speed is already converted to the screen by OnEnemyReady.
            horizontalSpeed = speed * frameSpeed;
            movement = Random.Range(0f, 2f);
            // Roughly half of the enemies bob on sine and half on cosine, so they start at
            // different phases.
            useSin = movement <= 1 ? true : false;
            pathPosition = transform.position;
            moveLeft = true;
            currentRange = GetPositionToStop(iCharacter.RangesAttack[0]);
            stopX = currentRange.x;
            // Patrols between the attack stop (stopX) and a turn point (turnX) that starts at the
            // right screen edge.
            turnX = PixelPerfectCamera.Right;
            // Holds the middle of the patrol and the screen edge. These bound the random new turn
            // point: edge 10 and stop 4 give a random value between 7 and 10.
            turnXRange = new Vector2(stopX + Mathf.Abs(stopX - turnX) / 2, turnX);
        }

        protected override void StartMovement()
        {
            MoveReport(DirectionEnum.Forward);
        }

        protected override void Move()
        {
            pathPosition.x += HorizontalFrame;
            transform.position = new Vector3(pathPosition.x, GetY(), pathPosition.z);
            CheckNextMove();
        }

        float GetY()
        {
            // Uses real time since startup, so the bob does not follow Time.timeScale, and the
            // same clock drives every enemy with that wave.
            motionValue = useSin ? Mathf.Sin(Time.realtimeSinceStartup * verticalSpeed) : Mathf.Cos(Time.realtimeSinceStartup * verticalSpeed);
            // y oscillates around the converted fly height by at most amplitude.
            return verticalTranslation + motionValue * amplitude;
        }

        private void CheckNextMove()
        {
            // The turn-point check comes first and returns, so both ends are never handled in one
            // step.
            if (transform.position.x >= turnX)
            {
                moveLeft = true;
                return;
            }
            if(transform.position.x <= stopX)
            {
                moveLeft = false;
                // Each return from the stop end shortens or keeps the next sweep, within the
                // bounds set in InitVariables.
                turnX = Random.Range(turnXRange.x, turnXRange.y);
            }
            
        }

        private void SetSupportData()
        {
            verticalSpeed = ValueConverter.GetVerticalValue(Random.Range(1, 3f));
            amplitude = ValueConverter.GetVerticalValue(Random.Range(.5f, 1.5f));
            verticalTranslation = ValueConverter.GetVerticalValue(flyHeight);
        }

        float HorizontalFrame => moveLeft ? -horizontalSpeed : horizontalSpeed;


    }
}
