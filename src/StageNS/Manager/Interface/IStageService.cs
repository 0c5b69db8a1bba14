/*
 * Read side of stage progress: the data service, the most recently unlocked stage and level,
 * profiles by ID, and last stage or last level checks.
 */
using StageNS.Models;

namespace StageNS.Manager.Interface {
    public interface IStageService {
        IStageDataService Data { get; }

        int RecentlyUnlockedStage { get; }

        int RecentlyUnlockedLevel { get; }

        StageProfileModel GetStageProfile(int stageId);

        LevelProfileModel GetLevelProfile(int stageId, int levelId);

        bool IsLastStage(int currentStageId);

        bool IsLastLevel(int currentStageId, int currentLevelId);
    }
}
