/*
 * Contract of one method, SetEnemyHelm, taking an EnemyHelmBase and returning nothing.
 */
namespace Character.EnemyNS.EnemyExtendableNS.Interface {
    public interface IExtendableController {
        void SetEnemyHelm(EnemyHelmBase enemyHelm);
    }
}
