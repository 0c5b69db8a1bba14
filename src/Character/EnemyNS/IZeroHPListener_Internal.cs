/*
 * Contract of one parameterless callback, OnGetZeroHP, taking and returning nothing.
 */
namespace Character.EnemyNS {
    public interface IZeroHPListener_Internal {
        void OnGetZeroHP();
    }
}
