/*
 * Relays enemy arrivals and departures from an EnemyWaveSpawner on the same GameObject to every
 * IEnemyListener component there. After each departure it raises the static OnEnemyDeath with the
 * enemy's Id. It also exposes the sibling TargetManager for target queries and raises OnReady
 * once, in Start.
 */
using Character.EnemyNS.Interface;
using General.Model;
using UnityEngine;

namespace InPlay.Manager
{
    public class InPlayRelay : MonoBehaviour
    {
        IEnemyListener[] enemyListeners;
        EnemyWaveSpawner enemyWaveSpawner;
        TargetManager targetManager;

        public delegate void EnemyDeath(int Id);
        public static event EnemyDeath OnEnemyDeath;

        public delegate void _Ready();
        public event _Ready OnReady;

        #region Singleton
        /// <summary>
        /// Only the first instance to wake becomes Instance; later ones stay active but are not
        /// reachable through it.
        /// </summary>
        static InPlayRelay mInstance = null;
        public static InPlayRelay Instance
        {
            get { return mInstance; }
        }

        void Awake()
        {
            if (mInstance == null)
                mInstance = this;
        }
        #endregion

        void Start()
        {
            targetManager = GetComponent<TargetManager>();
            // Listeners are collected once, so IEnemyListener components added later are not
            // notified.
            enemyListeners = GetComponents<IEnemyListener>();
            // OnReady fires only here, so handlers have to be attached before Start runs.
            if (OnReady != null)
                OnReady();
        }

        void OnEnable()
        {
            // Looked up on each enable so that OnDisable detaches from the same spawner it
            // attached to.
            enemyWaveSpawner = GetComponent<EnemyWaveSpawner>();
            if (enemyWaveSpawner != null)
            {
                enemyWaveSpawner.OnEnemyCome += EnemySpawner_OnEnemyCome;
                enemyWaveSpawner.OnEnemyLeave += EnemySpawner_OnEnemyLeave;
            }
        }

        void OnDisable()
        {
            if (enemyWaveSpawner != null)
            {
                enemyWaveSpawner.OnEnemyCome -= EnemySpawner_OnEnemyCome;
                enemyWaveSpawner.OnEnemyLeave -= EnemySpawner_OnEnemyLeave;
            }
        }

        void OnDestroy()
        {
            enemyListeners = null;
        }
        #region EnemySpawner listener
        private void EnemySpawner_OnEnemyLeave(ICharacter iCharacter)
        {
            for (int i = 0; i < enemyListeners.Length; i++)
            {
                // Listeners hear of the departure before OnEnemyDeath is raised, so TargetManager
                // has already dropped the enemy when death handlers run.
                enemyListeners[i].OnEnemyZeroHP(iCharacter);
            }
            SetEnemyWasDeath(iCharacter.Id);
        }

        private void EnemySpawner_OnEnemyCome(ICharacter iCharacter)
        {
            for (int i = 0; i < enemyListeners.Length; i++)
            {
                enemyListeners[i].OnEnemyCome(iCharacter);
            }
        }

        private void SetEnemyWasDeath(int id)
        {
            if (OnEnemyDeath != null)
                OnEnemyDeath(id);
        }
        #endregion
        public TargetManager Target
        {
            get
            {
                return targetManager;
            }
        }

        public bool HaveEnemy()
        {
            // True only when at least one tracked enemy passes the screen-edge filter in
            // TargetManager.GetEnemies.
            return targetManager.GetEnemies() != null && targetManager.GetEnemies().Length > 0;
        }
        public void ReleaseEnemy()
        {

        }
    }
}
