/*
 * Runs one wave for each WaveManager.OnWaveStart. It loads the wave's weighted models and prefabs,
 * rebuilds the land grid for the wave's rate, and starts a coroutine. After a delay, the coroutine
 * notifies the IStartSpawnerListener and spawns bursts until the wave's total is used up. The boss
 * appears when the spawned count equals its After value. This is checked at wave start and after
 * every spawn. Each spawn, boss included, raises the static OnSpawnEnemy.
 */
using System.Collections;
using UnityEngine;
using General.Model;

namespace InPlay.Manager
{
    public class EnemyWaveSpawner : EnemySpawnerBase
    {

        public static event SpawnReportDelegate OnSpawnEnemy;

        WaveModel waveModel;

        private int TotalEnemyWaveInRate
        {
            // The smaller of the rate and the number left. With Rate 4 and 3 left, it is 3.
            get { return (waveModel.Rate <= TotalEnemyWaveLeft) ? waveModel.Rate : TotalEnemyWaveLeft; }
        }

        int totalEnemyWaveSpawned;

        int TotalEnemyWaveLeft
        {
            get;
            set;
        }

        protected override void OnSpawnEnemyReport()
        {
            if (!ReferenceEquals(OnSpawnEnemy, null)) OnSpawnEnemy();
        }

        IStartSpawnerListener listener;
        protected override void OnDisable()
        {
            base.OnDisable();
            WaveManager.OnWaveStart -= OnWaveStart;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Taken from the same GameObject; the coroutine calls it after the first delay.
            listener = GetComponent<IStartSpawnerListener>();
            WaveManager.OnWaveStart += OnWaveStart;
        }

        protected override void StopEnemySpawner()
        {
            base.StopEnemySpawner();
            // Ends the running wave coroutine on game over.
            StopAllCoroutines();
        }

        void OnWaveStart(WaveModel waveModelTmp)
        {
            // A new wave cancels the previous wave's coroutine, so earlier waves stop spawning.
            if (!ReferenceEquals(SpawnEnemyWaveEnumerator, null)) StopCoroutine(SpawnEnemyWaveEnumerator);
            totalEnemyWaveSpawned = 0;
            waveModel = waveModelTmp;
            TotalEnemyWaveLeft = waveModel.TotalEnemy;
            SetEnemyModels(waveModel.EnemyModels, waveModel.TotalEnemy);
            SetEnemyPrefabs(waveModel.EnemyModels);
            // The land grid is sized by the rate, so each column holds one burst's worth of rows.
            enemyPosition.SetupForLand(waveModel.Rate);
            SpawnEnemyWaveEnumerator = SpawnEnemyWave(waveModel.Delay,waveModel.Reload);
            StartCoroutine(SpawnEnemyWaveEnumerator);
            // spawn boss
            MaybeSpawnBoss();
        }

        void MaybeSpawnBoss()
        {
            BosModel bosModel = waveModel.Boss;
            if (ReferenceEquals(bosModel, null))
            {
                return;
            }
            // Exact equality with a count that only grows means one boss per wave. After = 0
            // spawns it at wave start, and After = N spawns it right after the Nth regular enemy.
            if (bosModel.After == totalEnemyWaveSpawned)
            {
                string prefabName = Utility.HelperEnemy.Instance.GetPrefabName(bosModel.EnemyModel.PrefabId);
                GameObject prefab = Resources.Load<GameObject>(Utility.HelperPath.GetFullEnemyPath(prefabName));
                CreateEnemy(prefab, enemyPosition.GetRandomPos(), bosModel.EnemyModel);
                // report that enemy was spawned
                OnSpawnEnemyReport();
            }            
        }
        IEnumerator SpawnEnemyWaveEnumerator;

        IEnumerator SpawnEnemyWave(float waveDelay, float rateReload)
        {
            float delay = waveDelay;
            // The first wait is at least one second.
            if (delay <1f)
            {
                delay = 1f;
            }
            yield return new WaitForSeconds(delay);
            listener.OnStartSpawner(waveModel);

            while (TotalEnemyWaveLeft > 0)
            {
                int skipped = 0;
                int rate = TotalEnemyWaveInRate;
                if (rate > 1)
                {
                    // Random.Range(0, 2) gives 0 or 1. A skipped enemy is not taken off the count
                    // left, so it comes in a later burst. For example, rate 4 with one skipped
                    // spawns 3 and shortens the reload by 1 second.
                    skipped = Random.Range(0, 2);
                    rate -= skipped;
                }
                for (int i = 0; i < rate; i++)
                {
                    SpawnEnemyWave();
                    // There is a short random gap of 0.1 to 0.4 seconds between enemies in a
                    // burst.
                    yield return new WaitForSeconds(Random.Range(0.1f, 0.4f));
                }
                float reload = rateReload - skipped;
                yield return new WaitForSeconds(reload);
                // The next burst uses the next slot column and starts again from row 0.
                enemyPosition.UpdateRatePos();
            }
        }

        void SpawnEnemyWave()
        {
            totalEnemyWaveSpawned++;
            EnemyModel model = GetEnemyModel();
            // The prefab comes from the map built in OnWaveStart, and the position is the next
            // slot in the current column.
            CreateEnemy(GetEnemy(model.PrefabId), enemyPosition.GetSquencePos(), model);
            TotalEnemyWaveLeft--;
            OnSpawnEnemyReport();
            // spawn boss
            MaybeSpawnBoss();
        }


    }
}
