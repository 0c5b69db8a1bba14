/*
 * Adds up the noise amounts that explosives and ammo report and, when the total reaches the
 * current stage's threshold, raises a static event carrying the stage's king enemy model and
 * prefab. OnLevelReady reads the threshold; a value of zero or less turns spawning off for that
 * stage. While a black hole's timer runs, incoming amounts are dropped. Each accepted amount is
 * sent to the noise bar until the first spawn hides it. Continuing play clears the timer and shows
 * the bar again with a reset flag.
 */
using UnityEngine;
using General.Model;
using Support.WeaponNS.AmmoNS;
using InPlay.Events.Game;
using Support.ExplosiveNS;
using Support.ExplosiveNS.ExplosiveLoadeNS;
using Utility;

namespace InPlay.Manager
{
    public class EnemyNoisySpawner : MonoBehaviour,
        IAfterContinuePlaying
    {
        public delegate void SpawnEnemDelegate(EnemyModel model, GameObject prefab);

        private GameObject KingPrefab;
        private EnemyModel KingModel;

        public static event SpawnEnemDelegate OnSpawnEnemy;

        private float MaxNoisy;

        private bool canSpawnEnemy;

        private float collectedNoisy;

        private float Duration;

        public delegate void UpdateNoisyDelegate(float currentNosy, bool reset = false);


        private bool displayBar;
        public static event UpdateNoisyDelegate OnUpdateNoisy;

        void OnReleaseNoisyReport(EnemyModel model, GameObject prefab)
        {
            // Raised only when something is subscribed; EnemySpawnerBase subscribes and creates
            // the enemy.
            if (!ReferenceEquals(OnSpawnEnemy, null)) OnSpawnEnemy(model, prefab);
        }

        void Start()
        {
            // The relay calls OnAfterContinuePlaying through the IAfterContinuePlaying interface.
            GameRelay.Instance.Register(this);
            displayBar = true;
        }

        protected void OnEnable()
        {
            canSpawnEnemy = true;
            LevelManager.OnLevelReady += OnLevelReady;
            ExplosiveLoader.OnNoisyGiven += OnReceiveNoisy;
            AmmoManagerBase.OnGiveNoisy += OnReceiveNoisy;
            BlackHole.OnStartBlackHole += OnStartBlackHole;
        }

        protected void OnDisable()
        {
            LevelManager.OnLevelReady -= OnLevelReady;
            ExplosiveLoader.OnNoisyGiven -= OnReceiveNoisy;
            AmmoManagerBase.OnGiveNoisy -= OnReceiveNoisy;
            BlackHole.OnStartBlackHole -= OnStartBlackHole;
        }
        #region Noisy Logic

        void OnLevelReady(ILevelService leveService)
        {
            var noisyModel = leveService.CurrentStageModel.Noisy;
            // A zero or negative threshold leaves the king data from any earlier stage in place
            // but blocks spawning.
            if (noisyModel.Value <= 0)
            {
                canSpawnEnemy = false;
                return;
            }
            SetupNoisyData(noisyModel);
        }

        void SetupNoisyData(NoisyModel noisyModel)
        {
            MaxNoisy = noisyModel.Value;
            canSpawnEnemy = true;
            KingPrefab = GetPrefab(noisyModel.KingModel);
            KingModel = noisyModel.KingModel;
            // The count starts again for each ready level.
            collectedNoisy = 0f;
        }

        GameObject GetPrefab(EnemyModel model)
        {
            string prefabName = HelperEnemy.Instance.GetPrefabName(model.PrefabId);
            return Resources.Load<GameObject>(HelperPath.GetFullEnemyPath(prefabName));
        }

        void OnReceiveNoisy(float noisy)
        {
            // Duration holds an absolute end time. Amounts that arrive before it are thrown away,
            // not saved for later.
            if (Duration > Time.time)
            {
                return;
            }

            collectedNoisy += noisy;
            // The bar gets the total that includes the amount about to trigger a spawn.
            UpdateBarRequest();
            MaybeSpawnEnemy();
        }

        void UpdateBarRequest(bool reset = false)
        {
            if (!displayBar)
            {
                return;
            }

            if (!ReferenceEquals(OnUpdateNoisy, null)) OnUpdateNoisy(collectedNoisy, reset);
        }

        void MaybeSpawnEnemy()
        {
            if (!canSpawnEnemy) return;
            if (collectedNoisy >= MaxNoisy)
            {
                // The bar stays hidden after the first spawn until OnAfterContinuePlaying turns it
                // back on.
                displayBar = false;
                // The overflow carries over instead of being cleared. With MaxNoisy 100 and a
                // total of 130, 30 remains. Only one king spawns per call, so a total of 250 keeps
                // 150 and spawns again on the next accepted amount.
                collectedNoisy -= MaxNoisy;
                OnReleaseNoisyReport(KingModel, KingPrefab);
            }
        }

        void OnStartBlackHole(float duration)
        {
            // Turns the relative duration into an end time. A new black hole replaces the old end
            // time instead of adding to it.
            Duration = duration + Time.time;
        }
        #endregion

        #region IAfterContinuePlaying
        public void OnAfterContinuePlaying()
        {
            // Zero is always earlier than Time.time, so noise is accepted again at once.
            Duration = 0f;
            displayBar = true;
            // Sends the current total with reset set to true.
            UpdateBarRequest(true);
        }
        #endregion
    }
}
