using System;

namespace Support.ItemNS.Model
{
    // Weapon stats of one item level; explosives use FireRate as their cooldown.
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

    // Stats of explosives and defences.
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
