/*
 * Sets up the Commando weapon with the AK47 fire sound, shared reload sound, commando bullet path
 * and Commando friend animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class CommandoWeapon : Weapon
    {
        public CommandoWeapon(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.Commando;
            FireAudio = Utility.HelperPath.Sound.AK47;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.CommandoBullet;
            Animator = Utility.HelperPath.FriendAnimation.Commando;
        }
    }
}
