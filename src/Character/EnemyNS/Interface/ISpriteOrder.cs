/*
 * Single setter that takes an integer sort order.
 */
namespace Character.EnemyNS.Interface {
    public interface ISpriteOrder {
        void SetOrder(int order);
    }
}
