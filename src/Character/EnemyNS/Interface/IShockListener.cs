/*
 * Shock callback with damage, plus a separate parameterless call when shocking stops.
 */
namespace Character.EnemyNS.Interface {
    public interface IShockListener {
        void OnShocked(float damage);

        void OnShockedStop();
    }
}
