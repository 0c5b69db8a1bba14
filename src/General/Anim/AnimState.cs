/*
 * Animation states; values follow declaration order, so reordering members changes any stored or
 * serialized numbers.
 */
namespace General.Anim {

    public enum AnimState {
        MoveForward,
        Attack,
        Die,
        Idle,
        Shot,
        Reload,
        Explode,
        Default,
        MoveBackward,
        Burned,
        ReloadToShot,
        Shock,
        EmptyAmmo,
        Freeze,
        JumpUp,
        JumpDown
    }
}
