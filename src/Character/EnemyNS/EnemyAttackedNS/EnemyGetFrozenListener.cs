/*
 * Tracks how long an enemy stays frozen and tells every IFreezingListener_Internal on the object
 * when the freeze starts and ends. freezeTime holds the time the freeze ends; one coroutine
 * reports the start, waits until that time passes or HP hits zero, then reports the stop. Burning
 * or an explosion ends the freeze early by zeroing freezeTime.
 */
using System.Collections;
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackedNS
{
    public class EnemyGetFrozenListener : EnemyGetDamageBase, IFreezingListener_External, IBurningListener_Internal, IGetExplosionListener_Internal
    {
        float freezeTime;
        bool freezeCoroutineStart;

        IFreezingListener_Internal[] listeners;

        bool IsFreezing { get { return freezeTime >= Time.time; } }

        protected override void Awake()
        {
            base.Awake();
            listeners = GetComponents<IFreezingListener_Internal>();
        }



        void StartFreezingReport()
        {
            if (object.ReferenceEquals(listeners, null)) return;
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnStartFreezing();
            }
        }

        void StopFreezingReport()
        {
            if (object.ReferenceEquals(listeners, null)) return;
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnStopFreezing();
            }
        }

        public void OnFrozen(float duration)
        {
            // Durations stack while frozen: a freeze of 2 at time 10 ends at 12, and a further 3
            // at time 11 pushes the end to 15.
            freezeTime = duration + (IsFreezing ? freezeTime : Time.time);
            // A running coroutine already reads the new end time, so no second one starts.
            if (freezeCoroutineStart) return;
            StartCoroutine(FreezeEnemy());
        }

        IEnumerator FreezeEnemy()
        {
            freezeCoroutineStart = true;

            StartFreezingReport();

            while (IsFreezing && !zeroHp) yield return null;

            StopFreezingReport();

            freezeCoroutineStart = false;
        }
        public void OnStartBurning()
        {
            freezeTime = 0;
        }

        public void OnStopBurning(){}

        public void OnGetExplosion()
        {
            freezeTime = 0;
        }


    }
}
