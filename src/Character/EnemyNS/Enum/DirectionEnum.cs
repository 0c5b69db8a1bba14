/*
 * Two directions, Forward (0) and Backward (1), numbered by declaration order.
 */
namespace Character.EnemyNS.Enum {
    public enum DirectionEnum {
        Forward,
        Backward
    }
}
