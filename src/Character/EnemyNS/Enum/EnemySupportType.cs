/*
 * Support kinds; None is 0, so an unset field of this type reads as None.
 */
namespace Character.EnemyNS.Enum {
    public enum EnemySupportType {
        None,
        HP,
        Speed,
        Money
    }
}
