/*
 * Two callbacks, each passing the ICharacter concerned: one for readiness, one for extension.
 */
namespace Character.EnemyNS.Interface {
    public interface IEnemyListener {
        void OnEnemyReady(ICharacter iEnemy);
        void OnExtendEnemy(ICharacter iEnemy);
    }
}
