/*
 * Sets up the Sniper with its item name, sniper fire sound, shared reload sound, small bullet path
 * and player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class Sniper : Weapon
    {
        public Sniper(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.Sniper;
            FireAudio = Utility.HelperPath.Sound.Sniper;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.SmallBullet;
            Animator = Utility.HelperPath.PlayerAnimation.Sniper;
        }
    }
}
