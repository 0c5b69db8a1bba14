/*
 * Read-only view of the current level: stage and level IDs, their data models, and the level's
 * enemy total.
 */
using StageNS.Models;

namespace InPlay.Manager {
    public interface ILevelService {
        int CurrentStageId {
            get;
        }

        int CurrentLevelId {
            get;
        }

        StageDataModel CurrentStageModel {
            get;
        }

        LevelDataModel CurrentLevelModel {
            get;
        }

        int TotalEnemyInLevel {
            get;
        }
    }
}
