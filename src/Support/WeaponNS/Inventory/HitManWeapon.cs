/*
 * Sets up the Hitman weapon with the sniper fire sound, shared reload sound, hitman bullet path
 * and Hitman friend animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class HitManWeapon : Weapon
    {
        public HitManWeapon(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.Hitman;
            FireAudio = Utility.HelperPath.Sound.Sniper;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.HitmanBullet;
            Animator = Utility.HelperPath.FriendAnimation.Hitman;
        }
    }
}
