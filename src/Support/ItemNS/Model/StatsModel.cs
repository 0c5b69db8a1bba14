using System;

namespace Support.ItemNS.Model
{
    /// <summary>
    /// Weapon stats of one item level; explosives use FireRate as their cooldown.
    /// </summary>
    [Serializable]
    public class StatsModel
    {
        public float Damage;
        public float FireRate;
        public float ReloadRate;
        public int Capacity;
        public int TotalPerReload;
        public float Accurate;
        public float Range;
        public float Noisy;
        public int Bullet;
    }

    /// <summary>
    /// Stats of explosives and defences.
    /// </summary>
    [Serializable]
    public class StatsNonWeaponModel
    {
        public float Damage;
        public float Rate;
        public float Range;
        public float Duration;
        public float Health;
        public float Noisy;
    }
}
