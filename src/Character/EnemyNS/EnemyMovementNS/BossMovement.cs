/*
 * Moves a walking boss toward the gate in three legs, with a rest between legs. SetupRange builds
 * three stop points and SetupCurrrentRange hands them out in order. When a stop other than the
 * last is reached, OnBreak halts movement, switches to idle and starts StartBreak, which later
 * sends the boss on to the next stop.
 */
using System.Collections;
using UnityEngine;
using Utility;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS.EnemyMovementNS
{
    class BossMovement : WalkMovement
    {
        private IIdleInvoker idleInvoker;
        private int index;
        /// <summary>
        /// Re-rolled on every read, so each rest lasts a fresh 5–10 seconds.
        /// </summary>
        private float BreakTIme => Random.Range(5f, 10f);

        protected override void Start()
        {
            base.Start();
            idleInvoker = GetComponent<IIdleInvoker>();
        }


        protected override void SetupRange()
        {
            index = 0;
            float range = iCharacter.RangesAttack[0];
            attackPositions = new Vector3[3];

            // The stops fall at 50–70% and then 20–40% of the gate distance, and finally at the
            // gate itself (range 0), so each leg ends closer to the gate.
            attackPositions[0] = GetPositionToStop(Random.Range(.5f, .7f));
            attackPositions[1] = GetPositionToStop(Random.Range(.2f, .4f));
            attackPositions[2] = GetPositionToStop(0);

            SetupCurrrentRange();
        }

        void SetupCurrrentRange()
        {
            currentRange = attackPositions[index];
            index++;
        }

        protected override void OnReachRange()
        {
            // index already points past the stop just reached. It equals 3 only once the gate stop
            // is current, so only that stop reports and stops like a plain walker.
            if (index == attackPositions.Length)
                base.OnReachRange();
            else
                OnBreak();
        }

        private void OnBreak()
        {
            StopMoveAbility();
            idleInvoker.OnIdle();
            StartCoroutine(StartBreak());
        }

        private IEnumerator StartBreak()
        {
            yield return new WaitForSeconds(BreakTIme);
            // After the rest the boss also waits out any freeze. A dead boss is not sent on.
            while (isFrozen)
                yield return null;

            if (!zeroHP)
            {
                SetupCurrrentRange();
                SetMoveAbitily();
            }
        }
    }
}
