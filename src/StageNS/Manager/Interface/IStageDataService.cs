/*
 * Read access to stage data by stage ID, and to level data by stage and level IDs.
 */
using StageNS.Models;

namespace StageNS.Manager.Interface {
    public interface IStageDataService
    {
        StageDataModel GetStageDataModel(int stageId);

        LevelDataModel[] GetLevelDataModels(int stageId);

        LevelDataModel GetLevelDataModel(int stageId, int levelId);
    }
}
