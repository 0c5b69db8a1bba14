/*
 * Sets up the Aug with its item name, Aug fire sound, shared reload sound, small bullet path and
 * player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class Aug : Weapon
    {
        public Aug(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.Aug;
            FireAudio = Utility.HelperPath.Sound.Aug;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.SmallBullet;
            Animator = Utility.HelperPath.PlayerAnimation.Aug;
        }
    }
}
