/*
 * Starts or stops continuous shooting at an ICharacter, as IsStart selects.
 */
using Character.EnemyNS.Interface;

namespace Support.WeaponNS {
    public interface IWeaponManagerAutoShot {
        void ShotAlways(ICharacter iCharacter, bool IsStart);
    }
}
