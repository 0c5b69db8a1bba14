/*
 * Callback that carries the damage amount an implementer receives from a spike.
 */
namespace Character.EnemyNS.Interface {
    public interface IEnemyGetSpikeListener {
        void OnGetSpike(float damage);
    }
}
