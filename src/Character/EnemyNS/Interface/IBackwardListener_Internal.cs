/*
 * Contract of one parameterless callback, OnBackWard, spelled as it stands here.
 */
namespace Character.EnemyNS.Interface {
    public interface IBackwardListener_Internal {
        void OnBackWard();
    }
}
