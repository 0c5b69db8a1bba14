/*
 * Basic enemy reaction to reaching its target: it records that it is in range and switches to idle
 * through the IIdleInvoker found in Start. OnSupport attacks only once in range. Restart clears
 * the in-range flag so a pooled enemy starts fresh.
 */
using UnityEngine;
using Resolution;
using Utility;
using Character.EnemyNS.Interface;
using UI;
using General.Pool;

namespace Character.EnemyNS
{
    [RequireComponent(typeof (EnemyStateController))]
    public class EnemyGeneral : MonoBehaviour, IReachTargetListener, IRecycle
    {
        private IIdleInvoker idleInvoker;
        private IAttackListener attackListener;
        private bool reachRange;

        void Start()
        {
            idleInvoker = GetComponent<IIdleInvoker>();
            attackListener = GetComponent<IAttackListener>();
        }


        private void OnSupport()
        {
            if (!reachRange) { return; }
            attackListener.OnAttack();
        }



        public void OnReachTarget()
        {
            reachRange = true;
            idleInvoker.OnIdle();
        }

        public void Restart()
        {
            reachRange = false;
        }

        public void Shutdown()
        {
            
        }
    }
}
