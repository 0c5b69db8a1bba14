/*
 * Sets up the MP5 with its item name, MP5 fire sound, shared reload sound, small bullet path and
 * player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class MP5 : Weapon
    {
        public MP5(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.MP5;
            FireAudio = Utility.HelperPath.Sound.MP5;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.SmallBullet;
            Animator = Utility.HelperPath.PlayerAnimation.MP5;
        }
    }
}
