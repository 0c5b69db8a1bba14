/*
 * Base for every inventory weapon. The owner comes through the constructor, subclasses fill in the
 * name, sound, bullet and animator paths, and the stats and bullet-free flag arrive later through
 * InitStats and SetBulletPrice. GetTarget returns the target unchanged unless a subclass spreads
 * it, as MiniGun and ShotGun do.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{

    public abstract class Weapon : IWeapon
    {
        public bool IsBulletFree { get; protected set; }
        public Weapon(WeaponOwnerEnum owner)
        {
            this.Owner = owner;
        }

        public WeaponOwnerEnum Owner { get; protected set; }
        public WeaponEnum mWeaponEnum { get; protected set; }
        public ItemName WeaponName { get; protected set; }
        [System.Obsolete]
        public float Speed { get; protected set; }
        public string FireAudio { get; protected set; }
        public string ReloadAudio { get; protected set; }
        public string BulletAudioPath { get; protected set; }
        public StatsModel Stats { get; protected set; }
        public string Animator { get; protected set; }
        /// <summary>
        /// CurrentAmmoManager reads this to split a new weapon's bullets into magazine and reserve.
        /// </summary>
        public int TotalBullet { get; set; }

        public void InitStats(StatsModel stats)
        {
            this.Stats = stats;
        }
        public void SetBulletPrice(bool IsBulletFree)
        {
            this.IsBulletFree = IsBulletFree;
        }
        public virtual Vector3 GetTarget(Vector3 OriginalTarget, int Index)
        {
            return OriginalTarget;
        }
    }

}
