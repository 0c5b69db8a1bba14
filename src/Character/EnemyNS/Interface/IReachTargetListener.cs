/*
 * Parameterless callback for when an implementer reaches its target.
 */
namespace Character.EnemyNS.Interface {
    public interface IReachTargetListener {
        void OnReachTarget();
    }
}
