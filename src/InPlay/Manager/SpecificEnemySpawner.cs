/*
 * Releases extra, wave-specific enemies. At wave start it stores the wave's SpecificEnemies and
 * resets a counter, and every incoming or released enemy raises the counter. Whenever the counter
 * equals an entry's After value, that entry's Total enemies are loaded from Resources and
 * announced through OnSpawnEnemy and OnReportSpawning. Waves without specific enemies switch this
 * release logic off.
 */
using Character.EnemyNS.Interface;
using General.Model;
using Utility;
using UnityEngine;

namespace InPlay.Manager
{
    public class SpecificEnemySpawner : MonoBehaviour, IEnemyListener, InPlay.Events.IReleaseEnemyListener, IStartSpawnerListener
    {
        public delegate void SpawnEnemDelegate(EnemyModel model, GameObject prefab);
        public static event SpawnEnemDelegate OnSpawnEnemy;

        public delegate void SpawnEnemyDelegate2();
        public static event SpawnEnemyDelegate2 OnReportSpawning;

        SpecificEnemyModel[] SpecificEnemies;
        int TotalIncomingEnemy;

        bool HaveSpecificEnemy;
        void OnReleaseReport(EnemyModel model, GameObject prefab)
        {
            if (OnSpawnEnemy != null)
                OnSpawnEnemy(model, prefab);
        }

        public void OnStartSpawner(General.Model.WaveModel model)
        {
            OnWaveStart(model);
        }


        void OnWaveStart(WaveModel waveModel)
        {
            if (waveModel.SpecificEnemies == null || waveModel.SpecificEnemies.Length <= 0)
            {
                HaveSpecificEnemy = false;
                return;
            }

            // Checking right after the reset lets entries with After 0 release at the very start
            // of the wave.
            TotalIncomingEnemy = 0;
            SpecificEnemies = waveModel.SpecificEnemies;
            HaveSpecificEnemy = true;
            MaybeReleaseEnemy();
        }

        public void OnEnemyCome(ICharacter iCharacter)
        {
            // Both normal arrivals and released enemies count toward After; deaths do not, since
            // OnEnemyZeroHP does nothing.
            TotalIncomingEnemy++;
            MaybeReleaseEnemy();
        }


        public void OnReleaseEnemy(ICharacter iCharacter)
        {
            TotalIncomingEnemy++;
            MaybeReleaseEnemy();
        }

        void MaybeReleaseEnemy()
        {
            if (!HaveSpecificEnemy)
                return;

            // Taken once: the enemies released below advance TotalIncomingEnemy as they come.
            int incoming = TotalIncomingEnemy;
            for (int i = 0; i < SpecificEnemies.Length; i++)
            {
                // Every entry matching the exact count fires, so entries may share an After.
                if (incoming == SpecificEnemies[i].After)
                {
                    SpecificEnemyModel specificEnemy = SpecificEnemies[i];

                    // Example: with After 3 and Total 2, when the third counted enemy arrives the
                    // prefab is loaded twice and each event fires twice.
                    for (int t = 0; t < specificEnemy.Total; t++)
                    {
                        string prefabPath = HelperPath.GetFullEnemyPath(HelperEnemy.Instance.GetPrefabName(specificEnemy.Model.PrefabId));
                        // The path comes from the model's PrefabId; Resources.Load returns null
                        // when nothing sits at that path, and the value is passed on as is.
                        GameObject prefabEnemy = Resources.Load<GameObject>(prefabPath);

                        OnReleaseReport(specificEnemy.Model, prefabEnemy);

                        if (OnReportSpawning != null)
                            OnReportSpawning();
                    }
                }
            }
        }



        public void OnEnemyZeroHP(ICharacter enemy)
        {
        }
    }
}
