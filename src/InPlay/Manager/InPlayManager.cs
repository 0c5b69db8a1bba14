/*
 * Decides when a round is finished by counting collectables that appear and collectables that are
 * picked up. Once the wave manager reports every wave cleared, it checks each frame until the two
 * counts match, then raises RoundOver a single time. Handlers are attached in OnEnable and
 * detached in OnDisable, so nothing is counted while the component is disabled.
 */
using Support.CollectableNS;
using UnityEngine;

namespace InPlay.Manager
{
    public class InPlayManager : MonoBehaviour
    {

        public delegate void OnRoundClear();

        /// <summary>
        /// Raised from Done; Referee listens to it and moves the game to its End state.
        /// </summary>
        public static event OnRoundClear RoundOver;

        /// <summary>
        /// Set only after RoundOver has actually been raised; with no handler attached it stays
        /// false and Done is tried again next frame.
        /// </summary>
        private bool IsOver;
        private int TotalCollectabelFound;
        private int TotalCollectableCollected;
        private bool AllWaveCompleted;
        private bool AllWaveCleared;

        void OnEnable()
        {
            // A wave restart clears both wave flags but keeps the collectable counts.
            WaveManager.OnRestartWave += WaveManager_OnRestarWave;
            WaveManager.OnAllWaveDone += WaveManager_OnAllWaveDone;
            WaveManager.OnAllWaveCleared += WaveManager_OnAllWaveCleared;

            //GoldManager
            GoldManager.OnLoadGold += OnCollectableFound;
            //Gift
            GiftLoader.OnLoadGift += OnCollectableFound;

            //UnlockedItem
            UnlockedItem.OnCollect += OnColletableCollected;
            //CollectCollectable
            CollectCollectable.OnFinishCollecteCollectable += OnColletableCollected;
        }

        void OnDisable()
        {
            WaveManager.OnRestartWave -= WaveManager_OnRestarWave;
            WaveManager.OnAllWaveDone -= WaveManager_OnAllWaveDone;
            WaveManager.OnAllWaveCleared -= WaveManager_OnAllWaveCleared;

            //GoldManager
            GoldManager.OnLoadGold -= OnCollectableFound;
            //Gift
            GiftLoader.OnLoadGift -= OnCollectableFound;

            //UnlockedItem
            UnlockedItem.OnCollect -= OnColletableCollected;
            //CollectCollectable
            CollectCollectable.OnFinishCollecteCollectable -= OnColletableCollected;
        }


        private void OnColletableCollected()
        {
            TotalCollectableCollected++;
        }

        private void OnCollectableFound()
        {
            TotalCollectabelFound++;
        }

        private void WaveManager_OnAllWaveDone()
        {
            AllWaveCompleted = true;
        }

        private void WaveManager_OnAllWaveCleared()
        {
            AllWaveCleared = true;
        }

        private void WaveManager_OnRestarWave()
        {
            AllWaveCompleted = false;
            AllWaveCleared = false;
        }

        private void Update()
        {
            // Nothing is checked until every wave is cleared, and nothing more once the round has
            // been reported.
            if (!AllWaveCleared || IsOver)
                return;
            if (IsGiftCleared)
            {
                Done();
            }
                
        }


        bool IsGiftCleared
        {
            get
            {
                // True when every found collectable has been collected, including when none were
                // found; for example, 3 found and 2 collected keeps the round open.
                return TotalCollectabelFound == TotalCollectableCollected;
            }
        }

        private void Done()
        {
            if (RoundOver != null)
            {
                RoundOver();
                IsOver = true;
            }
        }
    }
}
