/*
 * Runs a level's waves in Id order and decides when each wave, and then the level, is cleared by
 * comparing a running kill count with a running enemy count. OnLevelStart resets the counters,
 * takes a first snapshot and starts the first wave. Each kill is checked against the cumulative
 * wave total; a finished wave snapshots the counters into SaveResult and starts the next.
 * OnAfterContinuePlaying restores that snapshot and replays the current wave. Enemies released by
 * characters or by the noisy spawner raise the totals, so they must be killed too, and progress
 * goes out through static events.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using General.Model;
using InPlay.Events.Game;
using InPlay.Events;

namespace InPlay.Manager
{
    using Character.EnemyNS;
    using Character.EnemyNS.Interface;
    using Events;


    public class WaveManager : MonoBehaviour, ILevelStartListeners, IAfterContinuePlaying, IReleaseEnemyListener
    {
        public delegate void _WaveFinish(WaveModel model);
        public delegate void _WaveStart(WaveModel model);
        public delegate void WaveReportDelegate();
        public delegate void ReportTotal(int total);


        /// <summary>
        /// Waves still to play, in ascending Id; the wave being played has already been dequeued
        /// into waveModel.
        /// </summary>
        Queue<WaveModel> wavesQueue;
        WaveModel waveModel;
        SaveResult mSaveResult;
        /// <summary>
        /// True while the current wave is the last, meaning the queue was empty right after that
        /// wave was dequeued.
        /// </summary>
        bool lastWave;


        public static event _WaveStart OnWaveStart;
        public static event _WaveFinish OnWaveFinish;
        public static event WaveReportDelegate OnAllWaveDone, OnAllWaveCleared, OnRestartWave, OnLastWave;
        public static event ReportTotal OnReportTotalEnemy, OnReportTotalWave;

        void ReportTotalEnemy(int totalEnemy)
        {
            if (OnReportTotalEnemy != null)
                OnReportTotalEnemy(totalEnemy);
        }
        void ReportTotalWave(int totalWave)
        {
            if (OnReportTotalWave != null)
                OnReportTotalWave(totalWave);
        }


        /// <summary>
        /// These counters run over the whole level, not per wave: TotalEnemyWave adds each started
        /// wave's enemies, so it can be compared directly with TotalKilledEnemy.
        /// </summary>
        int TotalKilledEnemy { get; set; }
        int TotalEnemyLevel { get; set; }
        int TotalEnemyWave { get; set; }
        int TotalEnemyNoisy { get; set; }

        void OnEnable()
        {
            EnemyNoisySpawner.OnSpawnEnemy += OnReleaseEnemyFromNoisy;
            Enemy.OnEnemyKilled += Enemy_OnEnemyKilled;
        }

        void OnDisable()
        {
            EnemyNoisySpawner.OnSpawnEnemy -= OnReleaseEnemyFromNoisy;
            Enemy.OnEnemyKilled -= Enemy_OnEnemyKilled;
        }

        void Awake()
        {
            GameRelay.Instance.Register((ILevelStartListeners)this);
            GameRelay.Instance.Register((IAfterContinuePlaying)this);
        }

        public void OnLevelStart(ILevelService service)
        {
            // The snapshot is taken at once, so a continue before the first wave ends rolls back
            // to zero kills and zero wave enemies.
            mSaveResult = new SaveResult();

            TotalEnemyLevel = service.TotalEnemyInLevel;
            TotalEnemyWave = 0;
            TotalKilledEnemy = 0;
            TotalEnemyNoisy = 0;
            mSaveResult.OnEndWave(TotalKilledEnemy, TotalEnemyLevel, TotalEnemyWave);

            ReportTotalEnemy(TotalEnemyLevel);
            InitWave(service.CurrentLevelModel.Waves);
        }

        void InitWave(WaveModel[] waves)
        {
            var newWaves = waves.OrderBy((w) => { return w.Id; }).ToArray();

            ReportTotalWave(newWaves.Length);
            wavesQueue = new Queue<WaveModel>();

            for (int i = 0; i < newWaves.Length; i++)
                wavesQueue.Enqueue(newWaves[i]);


            // At least one wave is required, because Dequeue on an empty queue throws
            // InvalidOperationException.
            OnStartWave();
        }
        void OnStartWave()
        {


            waveModel = wavesQueue.Dequeue();
            lastWave = wavesQueue.Count <= 0;

            if (lastWave) OnLastWaveReport();

            // Cumulative: with waves of 5 and then 3 enemies, this is 5 during wave one and 8
            // during wave two.
            TotalEnemyWave += GetTotalEnemyFound();


            if (!ReferenceEquals(OnWaveStart, null))
                OnWaveStart(waveModel);
        }

        void OnLastWaveReport()
        {
            if (!ReferenceEquals(OnLastWave, null))
                OnLastWave();
        }

        int GetTotalEnemyFound()
        {
            var total = 0;
            total += waveModel.TotalEnemy;

            // A wave's count is its plain TotalEnemy plus each specific enemy group's Total, so 4
            // plus groups of 2 and 3 gives 9.
            if (!ReferenceEquals(waveModel.SpecificEnemies, null) && waveModel.SpecificEnemies.Length > 0)
                for (int i = 0; i < waveModel.SpecificEnemies.Length; i++)
                    total += waveModel.SpecificEnemies[i].Total;

            return total;
        }

        /// <summary>
        /// Rolls counters back to the snapshot taken at the end of the last cleared wave (or at the
        /// level's start), then replays the current wave.
        /// </summary>
        public void OnAfterContinuePlaying()
        {
            TotalEnemyWave = mSaveResult.TotalEnemyOnWave;
            TotalKilledEnemy = mSaveResult.TotalKilledEnemy;
            TotalEnemyLevel = mSaveResult.TotalAllEnemy;
            TotalEnemyNoisy = 0;



            if (!ReferenceEquals(OnRestartWave, null))
                OnRestartWave();

            // Puts the current wave back at the front: with A current and [B, C] waiting,
            // enqueuing gives [B, C, A] and two rotations give [A, B, C].
            var waitingWaves = wavesQueue.Count;

            wavesQueue.Enqueue(waveModel);


            for (int i = 0; i < waitingWaves; i++)
            {
                var model = wavesQueue.Dequeue();
                wavesQueue.Enqueue(model);
            }


            // Dequeues the replayed wave again and adds its enemies back onto the restored
            // TotalEnemyWave.
            OnStartWave();
        }

        #region event time

        void Enemy_OnEnemyKilled()
        {
            TotalKilledEnemy++;

            // Kills and wave enemies are both cumulative, so with waves of 5 and 3 the second wave
            // ends on the eighth kill.
            if (TotalEnemyWave <= TotalKilledEnemy)
                OnKillAllEnemyWave();


        }

        void OnKillAllEnemyWave()
        {
            if (!ReferenceEquals(OnWaveFinish, null))
                OnWaveFinish(waveModel);

            if (!lastWave)
                OnEndWave();
            else
            {
                // On the last wave the level counts as cleared only once kills also cover the
                // level total plus every noisy spawn.
                if (TotalEnemyLevel + TotalEnemyNoisy <= TotalKilledEnemy)
                    if (!ReferenceEquals(OnAllWaveCleared, null))
                        OnAllWaveCleared();
            }


        }

        public void OnReleaseEnemy(ICharacter iCharacter)
        {
            // Released enemies raise both totals, so the current wave and the level wait for them
            // to be killed.
            TotalEnemyLevel += iCharacter.Enemies.Lenght;
            TotalEnemyWave += iCharacter.Enemies.Lenght;
        }

        #endregion



        #region event complete

        void OnEndWave()
        {
            // The snapshot is taken between waves (and at the level's start), and
            // OnAfterContinuePlaying restores from it.
            mSaveResult.OnEndWave(TotalKilledEnemy, TotalEnemyLevel, TotalEnemyWave);

            if (wavesQueue.Count <= 0)
                OnAllWaveComplete();
            else
                OnStartWave();
        }

        void OnAllWaveComplete()
        {

            if (!ReferenceEquals(OnAllWaveDone, null))
                OnAllWaveDone();
        }

        #endregion



        #region noisy counter
        void OnReleaseEnemyFromNoisy(EnemyModel model, GameObject prefab)
        {
            // Each noisy spawn also extends the current wave and is added to the level-clear
            // threshold.
            TotalEnemyNoisy++;
            TotalEnemyWave++;
        }
        #endregion

        /// <summary>
        /// Holds the counters as they stood at the end of the last cleared wave, or at the level's
        /// start before the first wave ends.
        /// </summary>
        class SaveResult
        {
            public int TotalKilledEnemy { get; private set; }
            public int TotalAllEnemy { get; private set; }
            public int TotalEnemyOnWave { get; private set; }
            /// <summary>
            /// The arguments are all ints in the order killed, level total, wave total, so callers
            /// must keep that order.
            /// </summary>
            public void OnEndWave(int TotalKilled, int TotalAllEnemy, int TotalEnemyOnWave)
            {
                TotalKilledEnemy = TotalKilled;
                this.TotalAllEnemy = TotalAllEnemy;
                this.TotalEnemyOnWave = TotalEnemyOnWave;
            }
        }



    }
}
