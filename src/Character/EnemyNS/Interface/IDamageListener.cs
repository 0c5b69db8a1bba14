/*
 * Callback contract that receives a damage amount as a float.
 */
namespace Character.EnemyNS.Interface {
    public interface IDamageListener {
        void OnDamaged(float damage);
    }
}
