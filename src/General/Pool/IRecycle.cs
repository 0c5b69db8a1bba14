/*
 * Pool contract with two calls, Restart and Shutdown, for reusing an object.
 */
namespace General.Pool {
    public interface IRecycle {
        void Restart();

        void Shutdown();
    }
}
