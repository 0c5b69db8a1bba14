/*
 * Four movement kinds, numbered 0 to 3 in declaration order.
 */
namespace Character.EnemyNS.Enum {
    public enum MovementType {
        Walking,
        Running,
        Flying,
        BackAndForth
    }
}
