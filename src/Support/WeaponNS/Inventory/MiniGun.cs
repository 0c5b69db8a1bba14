/*
 * Sets up the Minigun with its sound, bullet path and player animator, and scatters each bullet's
 * target inside a box whose half-sizes X and Y come from ValueConverter applied to 0.4 and 0.7.
 */
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.WeaponNS.Inventory
{
    public class MiniGun : Weapon
    {
        public MiniGun(WeaponOwnerEnum owner)
            : base(owner)
        {
            WeaponName = ItemName.Minigun;
            FireAudio = Utility.HelperPath.Sound.Minigun;
            ReloadAudio = Utility.HelperPath.Sound.Reload;
            BulletAudioPath = Utility.HelperPath.Support.Bullet.MinigunBullet;
            Animator = Utility.HelperPath.PlayerAnimation.Minigun;
            X = Utility.ValueConverter.GetHorizontalValue(0.4f);
            Y = Utility.ValueConverter.GetVerticalValue(0.7f);
        }
        float X, Y;

        /// <summary>
        /// Moves x and y by independent uniform amounts within ±X and ±Y; z stays the same and the
        /// bullet index is ignored.
        /// </summary>
        public override Vector3 GetTarget(Vector3 OriginalTarget, int i)
        {
            float x = UnityEngine.Random.Range(-X, X);
            float y = UnityEngine.Random.Range(-Y, Y);

            Vector3 pos = new Vector3(OriginalTarget.x + x, OriginalTarget.y + y, OriginalTarget.z);
            return pos;
        }
    }
}
