/*
 * Sets up the Pistol with its item name, pistol fire sound, shared reload sound, small bullet path
 * and player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class Pistol : Weapon
    {
        public Pistol(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.Pistol;
            FireAudio = Utility.HelperPath.Sound.Pistol;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.SmallBullet;
            Animator = Utility.HelperPath.PlayerAnimation.Pistol;
        }
    }
}
