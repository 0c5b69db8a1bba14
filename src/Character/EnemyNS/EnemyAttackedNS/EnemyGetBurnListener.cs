/*
 * Burn damage over time. OnBurned extends a shared end time and starts a coroutine that deals
 * damage through the base class every rate seconds, until that time passes or HP reaches zero.
 * Freezing, or intonjutsu turning on, ends the burn early by zeroing the end time.
 */
using UnityEngine;
using System.Collections;
using Character.EnemyNS.Interface;
using General.Pool;

namespace Character.EnemyNS.EnemyAttackedNS
{
    public class EnemyGetBurnListener : EnemyGetDamageBase,
        IIntonjustuListener, IBurningListener_External, IFreezingListener_Internal
    {
        float burningTime;
        /// <summary>
        /// burningTime is an absolute end time in Time.time units.
        /// </summary>
        bool IsBurning { get { return burningTime >= Time.time; } }

        Interface.IBurningListener_Internal[] listeners;

        protected override void Awake()
        {
            base.Awake();
            listeners = GetComponents<Interface.IBurningListener_Internal>();
        }

        void StartBurningReport()
        {
            if (ReferenceEquals(listeners, null))
            {
                return;
            }
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnStartBurning();
            }
        }

        void StopBurningReport()
        {
            if (ReferenceEquals(listeners, null))
            {
                return;
            }
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnStopBurning();
            }
        }

        public void OnBurned(float duration, float rate, float damage)
        {
            // Example: when burning until 12, a 3-second hit at time 10 gives 15; when not
            // burning, the same hit at time 20 gives 23.
            burningTime = (IsBurning ? burningTime : Time.time) + duration;
            // Each call starts another coroutine, so overlapping burns each deal damage at their
            // own rate until the shared end time.
            StartCoroutine(BurnEnemy(rate, damage));
        }

        IEnumerator BurnEnemy(float rate, float damage)
        {
            StartBurningReport();
            // Damage lands at once and then after each wait. After StopBurning, the loop ends at
            // its next check and reports stop again.
            while (IsBurning && !zeroHp)
            {
                OnGetDamage(damage);
                yield return new WaitForSeconds(rate);
            }
            StopBurningReport();
        }

        void StopBurning()
        {
            burningTime = 0f;
            StopBurningReport();
        }

        public void OnStartFreezing()
        {
            StopBurning();
        }

        public void OnStopFreezing()
        {
        }

        public void OnIntonjutsu(bool intonjutsu)
        {
            if (intonjutsu && IsBurning)
            {
                StopBurning();
            }
        }
    }
}
