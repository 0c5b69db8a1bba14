/*
 * Enemy callbacks for arrival and reaching zero HP, each passing the ICharacter.
 */
using Character.EnemyNS.Interface;

namespace InPlay {

    public interface IEnemyListener {
        void OnEnemyCome(ICharacter enemy);

        void OnEnemyZeroHP(ICharacter enemy);
    }
}
