/*
 * Three relative sprite orders, Behind (0), InFront (1) and Same (2), numbered by declaration
 * order.
 */
namespace Character.EnemyNS
{
    public enum SpriteOrder
    {
        Behind,
        InFront,
        Same
    }
}
