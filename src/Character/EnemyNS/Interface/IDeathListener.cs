/*
 * Parameterless callback that implementers receive to react to a death.
 */
namespace Character.EnemyNS.Interface {
    public interface IDeathListener {
        void OnDeath();
    }
}
