/*
 * Flame damage callback; GetInstanceID matches UnityEngine.Object's, so MonoBehaviours satisfy it
 * directly.
 */
namespace Character.EnemyNS.Interface {
    public interface IFlameListener
    {
        void OnFlame(float Damage);
        int GetInstanceID();
    }
}
