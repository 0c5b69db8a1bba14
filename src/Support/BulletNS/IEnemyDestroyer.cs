/*
 * Exposes a base damage and a separate bonus damage amount.
 */
namespace Support.BulletNS {
    public interface IEnemyDestroyer {
        float Damage { get; }
        float BonusDamage { get; }
    }
}
