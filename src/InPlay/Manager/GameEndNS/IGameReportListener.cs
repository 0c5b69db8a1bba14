/*
 * Report callback; its method name matches IGameBreakListener's OnGameBreak.
 */
namespace InPlay.Manager.GameEndNS {

    public interface IGameReportListener {
        void OnGameBreak();
    }
}
