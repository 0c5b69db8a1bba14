/*
 * Two parameterless auto-shot callbacks: one for reload, one for ready.
 */
namespace Character.PlayerNS {
    public interface IAutoShotListener {
        void OnReload();

        void OnReady();
    }
}
