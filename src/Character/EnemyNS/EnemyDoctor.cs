/*
 * Runs a doctor enemy's attached effect animation. Start turns it on at normal speed, freezing
 * sets its speed to 0 and thawing sets it back to 1, zero HP hides it, and Restart shows it again
 * for pool reuse. InitEffect can swap in another Animator before Start. Reaching the target hands
 * control to the IIdleInvoker found in Start.
 */
using UnityEngine;
using Character.EnemyNS.Interface;
using General.Pool;

namespace Character.EnemyNS
{
    [RequireComponent(typeof(EnemyStateController))]
    public class EnemyDoctor : MonoBehaviour, IReachTargetListener,IFreezingListener_Internal,IZeroHpListener,IRecycle
    {
        [SerializeField]
        private Animator effect;
        private IIdleInvoker idleInvoker;

        public void InitEffect(Animator effect)
        {
            this.effect = effect;
        }

        void Start()
        {
            idleInvoker = GetComponent<IIdleInvoker>();
            effect.gameObject.SetActive(true);
            effect.speed = 1;
        }

        public void OnReachTarget()
        {
            idleInvoker.OnIdle();
        }

        public void OnStartFreezing()
        {
            effect.speed = 0;
        }

        public void OnStopFreezing()
        {
            effect.speed = 1;
        }

        public void OnZeroHp(object sender)
        {
            effect.gameObject.SetActive(false);
        }

        public void Restart()
        {
            effect.gameObject.SetActive(true);
        }

        public void Shutdown()
        {
            
        }
    }
}
