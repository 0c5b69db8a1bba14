/*
 * Sets up a weapon with the M16 item name, fire sound and animator, and the invisible bullet path;
 * because ammo is tracked by name, it shares its count with M16.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class FlameThrowerWeapon : Weapon
    {
        public FlameThrowerWeapon(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.M16;
            FireAudio = Utility.HelperPath.Sound.M16;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.InvisibleBullet;
            Animator = Utility.HelperPath.PlayerAnimation.M16;
        }
    }
}
