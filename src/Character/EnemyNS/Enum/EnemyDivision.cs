/*
 * Two enemy divisions, Land (0) and Fly (1), numbered by declaration order.
 */
namespace Character.EnemyNS.Enum {
    public enum EnemyDivision {
        Land,
        Fly
    }
}
