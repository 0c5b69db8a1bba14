/*
 * Sets up the AK47 with its item name, AK47 fire sound, shared reload sound, small bullet path and
 * player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class AK47 : Weapon
    {
        public AK47(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.AK47;
            FireAudio = Utility.HelperPath.Sound.AK47;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.SmallBullet;
            Animator = Utility.HelperPath.PlayerAnimation.AK47;
        }
    }
}
