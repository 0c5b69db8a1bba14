/*
 * Jump callback, plus the Jump enum that marks the phase as Up or Down.
 */
namespace Character.EnemyNS.Interface 
{
    public interface IJumpListener 
    {
        void OnJump (Jump jump);
    }

    public enum Jump 
    {
        Up,
        Down,
    }
}
