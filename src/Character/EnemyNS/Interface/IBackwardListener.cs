/*
 * Contract of one callback, GoBack, taking a float range as its only argument.
 */
namespace Character.EnemyNS.Interface {
    public interface IBackwardListener {
        void GoBack(float range);
    }
}
