/*
 * Scales a base enemy HP by helm extension: doubled for Half, quadrupled for Full, and unchanged
 * otherwise. Shield HP is a fixed 8 when the shield is on and 0 when it is off. For example, 10 HP
 * with Full gives 40.
 */
using Character;
using Character.EnemyNS.Enum;
namespace Utility
{
    public static class EnemyHpHelper
    {
        #region Constant
        public const int halfExtend = 2;
        public const int fullExtend = 4;
        #endregion

        #region Private Methods
        private static float GetHp(float hp, int value)
        {
            return hp * value;
        }
        #endregion

        #region Public Methods
        public static float CalculateEnemyHp(float defaultHp, ExtendType helm)
        {
            if (helm == ExtendType.Half) return GetHp(defaultHp, halfExtend);
            if (helm == ExtendType.Full) return GetHp(defaultHp, fullExtend);
            return defaultHp;
        }
        public static float CalculateShieldHp(bool shieldOn)
        {
            if (shieldOn) return 8;
            return 0;
        }
        #endregion
    }
}
