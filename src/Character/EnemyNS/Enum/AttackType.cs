/*
 * Two attack kinds, OneShot and Repeating, numbered 0 and 1 by declaration order.
 */
namespace Character.EnemyNS.Enum {
    public enum AttackType {
        OneShot,
        Repeating
    }
}
