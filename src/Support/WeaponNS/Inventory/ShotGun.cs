/*
 * Sets up the Shotgun with its fire sound, shotgun bullet path and player animator, and spreads
 * its bullets vertically by index.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class ShotGun : Weapon
    {
        public ShotGun(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.Shotgun;
            FireAudio = Utility.HelperPath.Sound.Shotgun;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.ShotgunBullet;
            Animator = Utility.HelperPath.PlayerAnimation.Shotgun;
        }
        public float[] BulletTarget_ = new float[] { 0, 0.3f, -0.3f, 0.5f, -0.5f, 0.7f, -0.7f, 0.9f, -0.9f, 1f };
        /// <summary>
        /// Bullet i is raised by BulletTarget_[i], so bullet 3 lands 0.5 above the target; only
        /// indexes 0 to 9 exist, and any other index throws IndexOutOfRangeException.
        /// </summary>
        public override Vector3 GetTarget(Vector3 OriginalTarget, int i)
        {
            Vector3 pos = new Vector3(OriginalTarget.x, OriginalTarget.y + BulletTarget_[i], OriginalTarget.z);
            return pos;
        }
    }
}
