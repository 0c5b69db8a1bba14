/*
 * Applies support broadcast through the static EnemySupport events to this enemy's HP and speed
 * components. Start caches those components and subscribes. Reaching zero HP unsubscribes, and a
 * pooled restart resubscribes only after OnEnemyReady has marked the enemy ready again. Support
 * whose type matches this enemy's own support type is ignored, and so is any support that arrives
 * after zero HP.
 */
namespace Character.EnemyNS
{
    using UnityEngine;

    using Interface;
    using Enum;

    using General.Pool;

    internal class EnemySuppportReceiver : MonoBehaviour, IEnemyListener, IRecycle, IZeroHpListener
    {
        EnemySupportType supportType;
        IEnemyHP enemyHP;
        IEnemySpeed[] enemySpeed;

        bool zeroHP;
        bool ready;

        void Start()
        {
            Initialize();
            EnableEvents();
        }

        void Initialize()
        {
            zeroHP = false;
            enemyHP = GetComponent<IEnemyHP>();
            // GetComponents collects every speed component, so one speed support reaches all of
            // them.
            enemySpeed = GetComponents<IEnemySpeed>();
        }
        /// <summary>
        /// You can't allow to give support to other enemy as you have came from support
        /// </summary>
        public void OnEnemyReady(ICharacter iEnemy)
        {
            ready = true;
            supportType = iEnemy.SupportType;
        }

        public void OnExtendEnemy(ICharacter iEnemy)
        {
            supportType = iEnemy.SupportType;
        }
        /// <summary>
        /// If your are die don't get any Health Point
        /// If Your Enemy Type Are Equal It Means you are from the same support you can't get address
        /// </summary>
        void OnReceiveSupport(IEnemySupport support)
        {
            if (zeroHP) { return; }
            if (supportType == support.SupportType) { return; }

            switch (support.SupportType)
            {
                case EnemySupportType.HP:
                    enemyHP.ReceiveHealth(support.SupportValue);
                    break;
                case EnemySupportType.Speed:
                    // Each speed component receives the same value, while HP support goes only to
                    // the single IEnemyHP found in Initialize.
                    for (int i = 0; i < enemySpeed.Length; i++)
                    {
                        enemySpeed[i].OnReceiveSpeedSupport(support.SupportValue);
                    }
                    break;
                default:
                    break;
            }
        }

        void OnStopSuppport(IEnemySupport support)
        {
            if (zeroHP) { return; }
            // Only speed support is undone on stop, so HP that was already granted is kept.
            if (supportType == support.SupportType) { return; }

            switch (support.SupportType)
            {
                case EnemySupportType.Speed:
                    for (int i = 0; i < enemySpeed.Length; i++)
                    {
                        enemySpeed[i].OnStopSpeedSupport();
                    }
                    break;
            }
        }

        public void Restart()
        {
            zeroHP = false;
            // Resubscription waits for OnEnemyReady, which sets ready again after Shutdown cleared
            // it.
            StartCoroutine(WaitTillReady());
        }

        System.Collections.IEnumerator WaitTillReady()
        {
            // Checks once per frame, and if ready never becomes true the coroutine keeps waiting
            // and the events stay off.
            while (!ready){ yield return null; }
            EnableEvents();
        }

        public void Shutdown()
        {
            ready = false;
        }

        public void OnZeroHp(object sender)
        {
            zeroHP = true;
            DisableEvents();
        }

        void OnDisable()
        {
            // OnZeroHp has already unsubscribed, so disabling after death skips a second removal.
            if (zeroHP) { return; }
            DisableEvents();
        }

        void DisableEvents()
        {
            EnemySupport.OnSupportEnemy -= OnReceiveSupport;
            EnemySupport.OnStopSupportEnemy -= OnStopSuppport;
        }

        void EnableEvents()
        {
            EnemySupport.OnSupportEnemy += OnReceiveSupport;
            EnemySupport.OnStopSupportEnemy += OnStopSuppport;
        }
    }
}
