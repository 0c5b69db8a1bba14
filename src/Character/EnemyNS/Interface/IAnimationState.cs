/*
 * Animation contract of two methods: Init, and OnReceiveCharacterState taking a StateCharacter.
 */
using Character.EnemyNS.Enum;

namespace Character.EnemyNS.Interface {
    public interface IAnimationState {
        void Init();
        void OnReceiveCharacterState(StateCharacter state);
    }
}
