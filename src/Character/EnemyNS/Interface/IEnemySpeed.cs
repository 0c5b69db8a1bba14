/*
 * Paired calls: one hands over an extra speed value, the other stops that support.
 */
namespace Character.EnemyNS.Interface {
    public interface IEnemySpeed {
        void OnReceiveSpeedSupport(float extraSpeed);
        void OnStopSpeedSupport();
    }
}
