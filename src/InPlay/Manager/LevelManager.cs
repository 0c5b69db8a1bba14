/*
 * Reads the current stage and level from the level builder, loads their data models from the game
 * profile, counts the enemies the level will spawn and announces the level through static events.
 * Start begins a coroutine that polls each frame for the builder; the properties are then filled,
 * and OnLevelReady and OnPlayLevel fire in that order. When Referee reports a win, the current
 * stage and level ids go out through OnUnlockNextLevel.
 */
using General.Model;
using StageNS.Models;
using System.Collections;
using UnityEngine;

namespace InPlay.Manager
{
    /// <summary>
    /// Publishes the current stage, level and total enemy count once the level builder exists.
    /// </summary>
    // Starts last, so that every level-start listener has registered before OnLevelReady.
    [DefaultExecutionOrder(100)]
    public class LevelManager : MonoBehaviour, ILevelService
    {
        public delegate void LevelDelegate(int currentStage, int currentLevel);
        public static event LevelDelegate OnUnlockNextLevel;
        public static event LevelDelegate OnPlayLevel;

        public delegate void LevelReadyDelegate(ILevelService levelService);
        public static event LevelReadyDelegate OnLevelReady;

        public delegate void LevelReportDelegate();
        public static event LevelReportDelegate OnLevelPlayed;

        void OnEnable()
        {
            Referee.GameWinReport += OnGameWin;
        }
        void OnDisable()
        {
            Referee.GameWinReport -= OnGameWin;
        }

        void Start()
        {
            // StartCoroutine runs Initialize up to its first yield at once. If the builder already
            // exists, OnLevelReady and OnPlayLevel fire before OnLevelPlayed; otherwise
            // OnLevelPlayed fires first.
            StartCoroutine(Initialize());
            if (OnLevelPlayed != null)
                OnLevelPlayed();
        }

        IEnumerator Initialize()
        {
            while (StageNS.Manager.LevelBuilder.Instance == null)
            {
                yield return null;
            }

            // Filled before OnLevelReady, so handlers that receive this object see the current
            // ids, models and enemy total.
            SetLevelServiceData();
            if (OnLevelReady != null)
                OnLevelReady(this);

            if (OnPlayLevel != null)
                OnPlayLevel(CurrentStageId, CurrentLevelId);
        }

        void SetLevelServiceData()
        {
            CurrentStageId = StageNS.Manager.LevelBuilder.Instance.CurrentStage;
            CurrentLevelId = StageNS.Manager.LevelBuilder.Instance.CurrentLevel;
            CurrentStageModel = this.Data.GetStageDataModel(CurrentStageId);
            CurrentLevelModel = this.Data.GetLevelDataModel(CurrentStageId, CurrentLevelId);
            TotalEnemyInLevel = GetTotalEnemyInLevel(CurrentLevelModel);

        }

        /// <summary>
        /// Read through GameManager on each access, so it needs GameManager.Instance to be set.
        /// </summary>
        StageNS.Manager.Interface.IStageDataService Data
        {
            get
            {
                return global::Manager.GameManager.Instance.Profile.Stage.Data;
            }
        }

        /// <summary>
        /// Sums, per wave, the normal enemy count, one for a boss, and each specific enemy's Total.
        /// For example, TotalEnemy 5, a boss, and specific totals 2 and 3 give 11. A wave whose
        /// SpecificEnemies is null or empty adds nothing for them.
        /// </summary>
        int GetTotalEnemyInLevel(StageNS.Models.LevelDataModel model)
        {
            int total = 0;
            WaveModel[] waves = model.Waves;
            for (int i = 0; i < waves.Length; i++)
            {
                WaveModel wave = waves[i];

                //Total normal enemy
                total += wave.TotalEnemy;

                //Total last wave enemy
                if (waves[i].Boss != null)
                    total += 1;

                //Total specific enemy
                if (wave.SpecificEnemies != null && wave.SpecificEnemies.Length > 0)
                {
                    for (int j = 0; j < wave.SpecificEnemies.Length; j++)
                    {
                        total += wave.SpecificEnemies[j].Total;
                    }
                }
            }

            return total;
        }

        void OnGameWin()
        {
            if (OnUnlockNextLevel != null)
            {
                OnUnlockNextLevel(CurrentStageId, CurrentLevelId);
            }
            Debug.Log("gameWin");
        }




        /// <summary>
        /// These keep their defaults (0 or null) until Initialize has run.
        /// </summary>
        public int CurrentStageId { get; private set; }
        public int CurrentLevelId { get; private set; }
        public StageDataModel CurrentStageModel { get; private set; }
        public LevelDataModel CurrentLevelModel { get; private set; }
        public int TotalEnemyInLevel { get; private set; }
    }
}
