/*
 * Character states passed to IAnimationState; Idle is 0, so an unset field reads as Idle.
 */
namespace Character.EnemyNS.Enum {
    public enum StateCharacter {
        Idle,
        MoveForward,
        MoveBackward,
        Attack,
        Shock,
        Die,
        Burnt,
        Freezed,
        JumpUp,
        JumpDown
    }
}
