/*
 * Sets up the RPG with its item name, RPG fire sound, shared reload sound, RPG bullet path and
 * player animator; the owner goes to the Weapon base.
 */
using Support.ItemNS.Enum;
namespace Support.WeaponNS.Inventory
{
    public class RPG : Weapon
    {
        public RPG(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.RPG;
            FireAudio = Utility.HelperPath.Sound.RPG;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.RPGBulletNew;
            Animator = Utility.HelperPath.PlayerAnimation.Rpg;
        }
    }
}
