/*
 * Generic state change callback; T is the state type, for example StateGame.
 */
namespace InPlay.Listeners {
    public interface IChangeStateListener<T> {
        void OnChangeState(T current);
    }
}
