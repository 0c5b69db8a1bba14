/*
 * Explosion callback that carries the damage amount as a float.
 */
namespace Character.EnemyNS.Interface {
    public interface IGetExplosionListerner_Extenernal {
        void OnGetExplosion(float damage);
    }
}
