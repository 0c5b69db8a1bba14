/*
 * Computes shop stat-bar fill values by scanning every item level once, when the singleton is
 * first used, for the best value of each stat, then comparing a given stat with that best. Weapon
 * stats come from level.Stats and other items' stats from level.StatsNonWeapon, each with its own
 * bests. So the float overloads of GetDamageRasio and GetNoisyRasio compare against non-weapon
 * bests, while the StatsModel overloads use weapon bests.
 */
using System.Collections.Generic;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using UnityEngine;

namespace Utility
{
    // Fill amounts (0 to 1) of the shop's stat bars: a stat against the best value of that stat
    // among all item levels. FireRate and ReloadRate are waiting times and Accurate is a spread,
    // so for them the smallest value fills the bar.
    public class StatsHelper
    {
        private static StatsHelper instance = null;
        public static StatsHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new StatsHelper();
                }
                return instance;
            }
        }

        /// <summary>
        /// Every best starts at 0, which also means none found yet; one still 0 after the scan
        /// makes its ratio 0.
        /// </summary>
        float maxDamage, minFireRate, minReloadRate, maxCapacity, minAccurate, maxNoisy;
        float maxItemDamage, maxRate, maxRange, maxDuration, maxItemNoisy, maxHealth;

        private StatsHelper()
        {
            var itemLevels = new Storage.ItemLevelData().ItemLevels;
            // With no level data the constructor stops early and every getter returns 0.
            if (itemLevels == null) return;
            foreach (var levels in itemLevels.Values)
            {
                foreach (var level in levels)
                {
                    var s = level.Stats;
                    if (s != null)
                    {
                        // Damage counts per shot: Damage 10 with Bullet 6 gives 60, and Bullet 0
                        // counts as one bullet, giving 10.
                        maxDamage = Mathf.Max(maxDamage, WeaponDamage(s));
                        minFireRate = MinPositive(minFireRate, s.FireRate);
                        minReloadRate = MinPositive(minReloadRate, s.ReloadRate);
                        maxCapacity = Mathf.Max(maxCapacity, s.Capacity);
                        minAccurate = MinPositive(minAccurate, s.Accurate);
                        maxNoisy = Mathf.Max(maxNoisy, s.Noisy);
                    }
                    var n = level.StatsNonWeapon;
                    if (n != null)
                    {
                        maxItemDamage = Mathf.Max(maxItemDamage, n.Damage);
                        maxRate = Mathf.Max(maxRate, n.Rate);
                        maxRange = Mathf.Max(maxRange, n.Range);
                        maxDuration = Mathf.Max(maxDuration, n.Duration);
                        maxItemNoisy = Mathf.Max(maxItemNoisy, n.Noisy);
                        maxHealth = Mathf.Max(maxHealth, n.Health);
                    }
                }
            }
        }

        // A shot fires Bullet bullets of Damage each.
        static float WeaponDamage(StatsModel stats) { return stats.Damage * Mathf.Max(1, stats.Bullet); }

        /// <summary>
        /// Keeps the smallest positive value, skipping zero or negative ones so an unset stat can't
        /// become the minimum: from min 0, value 0.5 gives 0.5, then 0.3 gives 0.3, then 0 keeps
        /// 0.3.
        /// </summary>
        static float MinPositive(float min, float value)
        {
            if (value <= 0) return min;
            return min <= 0 ? value : Mathf.Min(min, value);
        }

        /// <summary>
        /// Capacity 15 against a best of 30 fills 0.5; anything above the best clamps to 1.
        /// </summary>
        static float Ratio(float value, float max) { return max <= 0 ? 0 : Mathf.Clamp01(value / max); }

        /// <summary>
        /// Smaller is better here: a best fire rate of 0.1 against 0.4 fills 0.25, and a value of 0
        /// or less fills the whole bar.
        /// </summary>
        static float InverseRatio(float value, float min)
        {
            if (min <= 0) return 0;
            return value <= 0 ? 1 : Mathf.Clamp01(min / value);
        }

        public float GetDamageRasio(StatsModel stats) { return Ratio(WeaponDamage(stats), maxDamage); }

        public float GetFireRateRasio(float fireRate) { return InverseRatio(fireRate, minFireRate); }

        public float GetReloadRateRasio(float reloadRate) { return InverseRatio(reloadRate, minReloadRate); }

        public float GetCapacityRasio(float capacity) { return Ratio(capacity, maxCapacity); }

        public float GetAccurateRasio(float accurate) { return InverseRatio(accurate, minAccurate); }

        public float GetNoisyRasio(StatsModel stats) { return Ratio(stats.Noisy, maxNoisy); }

        public float GetDamageRasio(float damage) { return Ratio(damage, maxItemDamage); }

        public float GetRateRasio(float rate) { return Ratio(rate, maxRate); }

        public float GetRangeRasio(float range) { return Ratio(range, maxRange); }

        public float GetDurationRasio(float duration) { return Ratio(duration, maxDuration); }

        public float GetNoisyRasio(float noisy) { return Ratio(noisy, maxItemNoisy); }

        public float GetHealthRasio(float health) { return Ratio(health, maxHealth); }
    }
}
