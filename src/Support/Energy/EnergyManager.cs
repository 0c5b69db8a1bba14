using InPlay.Manager;
using Manager;
using Support.PotionNS;
using System;
using UnityEngine;
using Utility;

namespace Support.Energy
{
    /// <summary>
    /// Energy runs from 0 to 8. One point regenerates every 420 seconds, measured against a UTC
    /// refill moment stored in PlayerPrefs, so it keeps counting while the app is closed.
    /// </summary>
    public class EnergyManager : MonoBehaviour, IEnergyManager
    {
        /// <summary>
        /// Menampilkan Energi delegate berupa int
        /// </summary>
        public delegate void SetEnergyDelegate(int newEnergy);
        public static event SetEnergyDelegate OnSetEnergy;

        /// <summary>
        /// Menampilkan waktu delegate berupa integer
        /// </summary>
        public delegate void RefillingTime(int timeInSecond);
        public static event RefillingTime TimeToRefill;

        public bool IsEnergyFull
        {
            get
            {
                return currentEnergy >= maxEnergy;
            }
        }

        public int TotalEnergy
        {
            get
            {
                return currentEnergy;
            }
        }

        int maxEnergy;
        int delayToFillEnergyInSecond;//Seconds
        int currentEnergy;

        DateTime timeToRefill;
        TimeSpan differenceTime;

        int differenceInSecond;

        /// <summary>
        /// Seconds left until the next point, pushed to listeners every second while not full.
        /// </summary>
        public static int currentTimeToRefill { get; private set; }

        private void Start()
        {
            maxEnergy = ConstantData.MaxEnergy;

            //7 minutes
            delayToFillEnergyInSecond = ConstantData.DelayToFillEnergyInSecond;

            currentEnergy = GameManager.Instance.Profile.Model.Energy;
            // Also runs on a profile reset: the running refill stops and the views get the new value.
            CancelInvoke();
            AddEnergy(0);

            if (!IsEnergyFull)
            {
                CheckAndInit();
            }
        }

        /// <summary>
        /// Mengecek dan menginisialisasikan pengisian energi
        /// </summary>
        private void CheckAndInit()
        {
            // Assumes a saved time exists whenever energy is below max; a missing or empty value
            // makes long.Parse throw.
            long savedTime = long.Parse(EnergyData.GetFirstTimeUseEnergy);
            timeToRefill = DateTime.FromBinary(savedTime);
            StartToRefillCheck();
        }

        private void OnEnable()
        {
            LevelManager.OnLevelPlayed += OnUseEnergy;
            PotionManager.OnUsePotionToRefill += RefillWithPotion;
            Profile.ProfileDatabase.OnResetProfile += Start;
        }

        private void OnDisable()
        {
            LevelManager.OnLevelPlayed -= OnUseEnergy;
            PotionManager.OnUsePotionToRefill -= RefillWithPotion;
            Profile.ProfileDatabase.OnResetProfile -= Start;
        }

        /// <summary>
        /// Mengurangi energi ketika level dimainkan dan memulai pengisian jika energi penuh
        /// </summary>
        private void OnUseEnergy()
        {
            // Leaving a full state starts the first 420-second timer. Any timer already running is
            // left alone.
            if (IsEnergyFull)
            {
                OnSetTime();
            }

            AddEnergy(-1);
        }

        /// <summary>
        /// Melakukan Refill energi dengan menggunakan potion
        /// </summary>
        private void RefillWithPotion()
        {
            RefillEnergy(maxEnergy);
        }

        /// <summary>
        /// Melakukan update waktu pada pengisian energi
        /// </summary>
        /// <param name="time">nilai waktu</param>
        private void UpdateTime(int time)
        {
            if (!object.ReferenceEquals(TimeToRefill, null))
            {
                TimeToRefill(time);
            }
        }

        /// <summary>
        /// Melakukan refill energi dengan menggunakan nilai energi
        /// </summary>
        /// <param name="fillEnergy">nilai energi yang digunakan</param>
        private void RefillEnergy(int fillEnergy)
        {
            // Stops the one-second RefillCheck repeat, so a fresh one starts only if still not
            // full.
            CancelInvoke();

            AddEnergy(fillEnergy);
            if (!IsEnergyFull)
            {
                OnSetTime();
            }
        }

        /// <summary>
        /// Menambahkan energi pada current energi
        /// </summary>
        /// <param name="energy">nilai yang ditanmbahkan setelah current energi</param>
        private void AddEnergy(int energy)
        {
            currentEnergy += energy;

            // Only the upper bound is clamped; nothing stops a value below 0 from being stored.
            if (currentEnergy > maxEnergy)
            {
                currentEnergy = maxEnergy;
            }

            if (!object.ReferenceEquals(OnSetEnergy, null))
            {
                OnSetEnergy(currentEnergy);
            }
        }

        /// <summary>
        /// Mengatur waktu pada pengisian energi dan dijalankan pada stratToRefillCheck
        /// </summary>
        private void OnSetTime()
        {
            // Calculate time
            timeToRefill = TimeNow.AddSeconds(delayToFillEnergyInSecond);

            // Save time
            EnergyData.SetEnergy(timeToRefill.ToBinary().ToString());

            StartToRefillCheck();
        }

        /// <summary>
        /// Menampilkan langkah - langkah dalam pengisian energi
        /// </summary>
        private void StartToRefillCheck()
        {
            InvokeRepeating("RefillCheck", 0, 1);
        }

        private DateTime TimeNow
        {
            get
            {
                return DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Melakukan pengecekkan pada pengisian energi termasuk pada menentukan nilainya, 
        /// kemudian membuat pengisian tersebut menjadi absolut dan melakukan update pada waktu pengisian.
        /// </summary>
        private void RefillCheck()
        {
            // The point due now plus one per whole period overdue. For example, 900 s past due
            // gives 3 points.
            differenceTime = TimeNow - timeToRefill;
            differenceInSecond = (int)differenceTime.TotalSeconds;
            if (differenceInSecond >= 0)
            {
                int total = GetEnergyToFill(differenceInSecond, delayToFillEnergyInSecond);
                DateTime nextRefill = timeToRefill.AddSeconds(total * delayToFillEnergyInSecond);
                RefillEnergy(total);

                // The remainder counts down inside the newly restarted period, which ends a whole
                // number of periods after the old due time, not a full period from now.
                currentTimeToRefill = (differenceInSecond) - (total * delayToFillEnergyInSecond);
                timeToRefill = nextRefill;
                EnergyData.SetEnergy(timeToRefill.ToBinary().ToString());
            }
            else
            {
                currentTimeToRefill = differenceInSecond;
            }

            if (!IsEnergyFull)
            {
                // The negative offset before the due time becomes the positive seconds remaining,
                // so 30 s before due reports 30.
                currentTimeToRefill = Math.Abs(currentTimeToRefill);
                UpdateTime(currentTimeToRefill);
            }
        }

        /// <summary>
        /// Mengembalikan nilai pada pengisian energi dari waktu yang ditempuh, sebagai rumus yang digunakan
        /// </summary>
        /// <param name="difference">memiliki nilai pengurangan dari time yang ditempuh</param>
        /// <param name="delay">Memiliki selisih dari waktu yang ditempuh</param>
        private int GetEnergyToFill(int difference, int delay)
        {
            // At exactly the due second 0 / delay would be 0, so at least 1 point is still
            // granted.
            if (difference == 0)
            {
                return 1;
            }
            // 900 with delay 420 gives (900 - 60) / 420 + 1 = 3.
            return (difference - difference % delay) / delay + 1;
        }
    }
}
