/*
 * Stage progress manager: exposes a service and profile models, resets or syncs them, unlocks next
 * stages and levels, and takes a time or play event per stage and level.
 */
using StageNS.Models;

namespace StageNS.Manager.Interface {
    public interface IStageManager {
        IStageService StageService { get; }

        StageProfileModel[] ProfileStageModel { get; }

        void Reset();

        void Sync(StageProfileModel[] stages);

        void UnlockNextStage(int currentStageId);

        void UnlockNextLevel(int currentStageId, int currentLevelId);

        void SetTime(int currentStageId, int currentLevelId, float time);

        void PlayLevel(int currentStageId, int currentLevelId);
    }
}
