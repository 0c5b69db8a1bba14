/*
 * Sets up the M16 with its item name, M16 fire sound, shared reload sound, small bullet path and
 * player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class M16 : Weapon
    {
        public M16(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.M16;
            FireAudio = Utility.HelperPath.Sound.M16;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.SmallBullet;
            Animator = Utility.HelperPath.PlayerAnimation.M16;
        }
    }
}
