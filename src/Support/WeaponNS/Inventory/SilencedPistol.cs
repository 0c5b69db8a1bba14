/*
 * Sets up the silenced pistol with its item name, silenced fire sound, shared reload sound, small
 * bullet path and player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class SilencedPistol : Weapon
    {
        public SilencedPistol(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.SilencedPistol;
            FireAudio = Utility.HelperPath.Sound.SilencedWeapon;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.SmallBullet;
            Animator = Utility.HelperPath.PlayerAnimation.SilencedWeapon;
        }
    }
}
