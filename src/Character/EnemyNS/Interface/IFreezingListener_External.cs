/*
 * Callback that receives a freeze duration as a float value.
 */
namespace Character.EnemyNS.Interface {
    public interface IFreezingListener_External {
        void OnFrozen(float duration);
    }
}
