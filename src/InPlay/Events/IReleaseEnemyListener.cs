/*
 * Callback that receives the released enemy's ICharacter.
 */
using Character.EnemyNS.Interface;

namespace InPlay.Events {
    public interface IReleaseEnemyListener {
        void OnReleaseEnemy(ICharacter iCharacter);
    }
}
