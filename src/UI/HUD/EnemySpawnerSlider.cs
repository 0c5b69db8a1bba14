/*
 * Fills a slider with the share of the reported enemy total spawned so far, eased upward by a
 * coroutine. WaveManager reports the total and the spawners report each spawn. After a wave
 * restart, the next spawns replay ones already counted. beforeRestart counts spawns since the wave
 * start, and after a restart that many spawns are skipped before counting resumes.
 */
using General.Model;
using InPlay.Manager;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
    public class EnemySpawnerSlider : MonoBehaviour
    {

        Slider slider;

        int totalMaxEnemy;
        int totalspawnedEnemy;
        bool waveRestarted;

        float currentSliderValue;
        float newSliderValue;

        int beforeRestart;
        int afterRestart;


        void OnEnable()
        {
            WaveManager.OnReportTotalEnemy += OnSetMaxEnemy;
            EnemyWaveSpawner.OnSpawnEnemy += OnEnemySpawned;
            SpecificEnemySpawner.OnReportSpawning += OnEnemySpawned;
            WaveManager.OnRestartWave += OnRestartWave;
            WaveManager.OnWaveStart += OnWaveStart;
        }

        void OnDisable()
        {
            WaveManager.OnReportTotalEnemy -= OnSetMaxEnemy;
            EnemyWaveSpawner.OnSpawnEnemy -= OnEnemySpawned;
            SpecificEnemySpawner.OnReportSpawning -= OnEnemySpawned;
            WaveManager.OnRestartWave -= OnRestartWave;
            WaveManager.OnWaveStart -= OnWaveStart;

        }

        void Start()
        {
            slider = GetComponent<Slider>();
            slider.value = 0;
            waveRestarted = false;
            beforeRestart = 0;
        }

        void OnWaveStart(WaveModel model)
        {
            if (waveRestarted)
                return;

            // A fresh wave resets the replay counters, except during a restart, so the pending
            // skip count survives.
            beforeRestart = 0;
            afterRestart = 0;
        }

        void OnRestartWave()
        {
            // With nothing spawned before the restart there is nothing to skip.
            waveRestarted = beforeRestart > 0;
            afterRestart = 0;
        }

        void OnSetMaxEnemy(int maxEnemy)
        {
            totalMaxEnemy = maxEnemy;
        }

        void OnEnemySpawned()
        {

            // Example: 4 spawns, then a restart. The next 4 spawns only raise afterRestart, and
            // the fifth is counted again.
            if (waveRestarted)
            {
                OnRestartMode();
                return;
            }

            beforeRestart++;
            totalspawnedEnemy++;

            // Float division keeps the fraction: 3 of 12 gives 0.25.
            newSliderValue = (float)totalspawnedEnemy / (float)totalMaxEnemy;
            StartCoroutine(SetSliderValue(newSliderValue));
        }

        void OnRestartMode()
        {

            afterRestart++;

            if (beforeRestart == afterRestart)
            {
                waveRestarted = false;
            }



        }

        /// <summary>
        /// Raises the value by 0.001 per frame until it reaches limit, so going from 0 to 0.25
        /// takes 250 frames. It never lowers the value.
        /// </summary>
        IEnumerator SetSliderValue(float limit)
        {
            while (currentSliderValue < limit)
            {
                currentSliderValue += 0.001f;
                slider.value = currentSliderValue;
                yield return null;
            }
        }
    }
}
