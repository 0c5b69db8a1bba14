/*
 * Counts gameplay statistics in memory: enemies killed, shots fired and hits landed. The counts
 * are driven by events from Enemy, WeaponRelay and EnemyGetShotListener while this component is
 * enabled. Counters are reset in Awake and are never saved. The first instance becomes Instance.
 */
using UnityEngine;
using Character.EnemyNS;
using Support.WeaponNS;
using Character.EnemyNS.EnemyAttackedNS;

namespace Manager
{
    public class StatistikManager : MonoBehaviour 
    {
        static StatistikManager instance_;
        public static StatistikManager Instance {
            get {
                return instance_;
            }
        }

        void Awake() {
            if (instance_ == null) {
                instance_ = this;
            } 
            // Shot and Hit start at 1, not 0, so Shot is never zero and can be divided by. Both
            // read one more than the real count. For example, after 4 shots and 2 hits they hold 5
            // and 3.
            Shot = Hit = 1;
            CollectableCollected = 0;
            CollectableFound     = 0;
        }

        public long EnemyFromLevel { get; private set; }
        public long EnemyFromNoisy { get; private set; } 
        /// <summary>
        /// Computed on each read from the two enemy-source counters.
        /// </summary>
        public long TotalAllEnemy {
            get {
                return EnemyFromNoisy + EnemyFromLevel;
            }
        }

        public long EnemyKilled          { get; private set; }
        public long Shot                 { get; private set; }
        public long Hit                  { get; private set; }
        public long CollectableCollected { get; private set; } 
        public long CollectableFound     { get; private set; }

        void OnEnable()
        {
            Enemy.OnEnemyKilled += OnEnemyKilled;
            WeaponRelay.OnShotSta += Weapon_OnShotSta;
            EnemyGetShotListener.GetShot += OnEnemyShoten;
        }

        void OnDisable()
        {
            Enemy.OnEnemyKilled -= OnEnemyKilled;
            WeaponRelay.OnShotSta -= Weapon_OnShotSta;
            EnemyGetShotListener.GetShot -= OnEnemyShoten;
        }

        private void AddEnemyFromNoisy()
        {
            EnemyFromNoisy++;
        }

        private void OnEnemyKilled()
        {
            EnemyKilled++;
        }

        private void OnEnemyShoten()
        {
            Hit++;
        }

        /// <summary>
        /// The target position is not used; each shot event adds exactly one.
        /// </summary>
        private void Weapon_OnShotSta(Vector3 targetPos)
        {
            Shot++;
        }
    }
}
