/*
 * Holds the player's progress over stages and levels, loaded from a JSON resource into a
 * dictionary keyed by stage id. Sync matches stages by id and then levels by id, and copies the
 * open, win, play and time values from external models onto the loaded ones. The unlock methods
 * open the next level, or the first level of the next stage, after a win. The most recently
 * unlocked stage and level ids are recomputed from the open flags after loading, syncing and most
 * unlocks. The sync helpers pass the matched model from step to step through two fields, so they
 * must run in the order Sync calls them.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

using StageNS.Models;
using StageNS.Manager.Interface;

using static Utility.HelperPath.Data;

namespace Storage
{
    /// <summary>
    /// This profile is use for true profile stage
    /// </summary>
    public class StageProfileManager : IStageManager, IStageService
    {
        /// <summary>
        /// These hold the cached results of SetRecentlyUnlockedIdInfo and are exposed through
        /// RecentlyUnlockedStage and RecentlyUnlockedLevel.
        /// </summary>
        int recentlyUnlockedStageId = 0;
        int recentlyUnlockedLevelId = 0;

        /// <summary>
        /// These hold the incoming models matched for the stage and level being synced. Each is set
        /// just before SyncStage or SyncLevel reads it.
        /// </summary>
        StageProfileModel syncStageModel;
        LevelProfileModel syncLevelModel;

        /// <summary>
        /// Loading must come first because SetRecentlyUnlockedIdInfo reads ProfileStages.
        /// </summary>
        public StageProfileManager()
        {
            Data = new StageDataManager();
            SetProfileStage();
            SetRecentlyUnlockedIdInfo();
        }

        /// <summary>
        /// Each access builds a new array from the dictionary values, in enumeration order.
        /// </summary>
        public StageProfileModel[] ProfileStageModel
        {
            get
            {
                return ProfileStages.Values.ToArray();
            }
        }

        public IStageService StageService { get { return this; } }

        IDictionary<int, StageProfileModel> ProfileStages { get; set; }

        private void SetProfileStage()
        {
            ProfileStages = new Dictionary<int, StageProfileModel>();
            TextAsset json = Resources.Load<TextAsset>(ProfileStageJson);
            RootProfileStage root = JsonUtility.FromJson<RootProfileStage>(json.ToString());
            // A duplicate stage id in the JSON makes Dictionary.Add throw.
            foreach (StageProfileModel model in root.stages)
                ProfileStages.Add(model.Id, model);
        }

        /// <summary>
        /// This needs at least one open stage and at least one open level in it. It takes the last
        /// open entry in enumeration order. For example, if stages 1 and 2 are open and levels 1 to
        /// 3 of stage 2 are open, it gives stage 2 and level 3.
        /// </summary>
        private void SetRecentlyUnlockedIdInfo()
        {
            recentlyUnlockedStageId = ProfileStages.Values.Where(s => s.Open == true).LastOrDefault().Id;
            recentlyUnlockedLevelId = ProfileStages[recentlyUnlockedStageId].Levels.Where(l => l.Open == true).LastOrDefault().Id;
        }

        public void Reset()
        {
            SetProfileStage();
            SetRecentlyUnlockedIdInfo();
        }

        /// <summary>
        /// Stages missing from stagesParam keep their values, and incoming entries with unknown ids
        /// are ignored. Each profile stage is found by a linear scan of stagesParam.
        /// </summary>
        public void Sync(StageProfileModel[] stagesParam)
        {
            for (int i = 0; i < ProfileStageModel.Length; i++)
            {
                syncStageModel = null;
                for (int j = 0; j < stagesParam.Length; j++)
                {
                    if (ProfileStageModel[i].Id == stagesParam[j].Id)
                    {
                        syncStageModel = stagesParam[j];
                        break;
                    }
                }

                // Only a matched stage is copied. SyncStage reads syncStageModel, so the field
                // must stay set until that call.
                if (!object.ReferenceEquals(syncStageModel, null))
                    SyncStage(ProfileStageModel[i].Id);

                
            }

            SetRecentlyUnlockedIdInfo();
        }

        void SyncStage(int stageId)
        {
            ProfileStages[stageId].Open = syncStageModel.Open;
            Sync(stageId, syncStageModel.Levels);
        }

        /// <summary>
        /// This uses the same matching as the stage loop, applied to one stage's levels against the
        /// incoming levels.
        /// </summary>
        void Sync(int stageId, LevelProfileModel[] levelsParam)
        {
            LevelProfileModel[] profileLevels = ProfileStages[stageId].Levels;
            for (int i = 0; i < profileLevels.Length; i++)
            {
                syncLevelModel = null;
                for (int j = 0; j < levelsParam.Length; j++)
                {
                    if (profileLevels[i].Id == levelsParam[j].Id)
                    {
                        syncLevelModel = levelsParam[j];
                        break;
                    }
                }

                if (!object.ReferenceEquals(syncLevelModel, null))
                    SyncLevel(stageId, profileLevels[i].Id);
            }
        }

        /// <summary>
        /// This copies the open, win and play flags and the time. A synced time replaces the stored
        /// one without the best-time check that SetTime applies.
        /// </summary>
        void SyncLevel(int stageId, int levelId)
        {
            LevelProfileModel levelProfileModel = ProfileStages[stageId].Levels.Where(l => l.Id == levelId).FirstOrDefault();
            levelProfileModel.Open = syncLevelModel.Open;
            levelProfileModel.Win = syncLevelModel.Win;
            levelProfileModel.Play = syncLevelModel.Play;
            levelProfileModel.Time = syncLevelModel.Time;
        }

        /// <summary>
        /// This relies on stage ids being consecutive and on every stage having a level with id 1.
        /// Otherwise the dictionary lookup or the Open assignment fails. Called on its own, it does
        /// not refresh the recently unlocked ids.
        /// </summary>
        public void UnlockNextStage(int currentStageId)
        {
            if (IsLastStage(currentStageId))
                return;

            int nextStageId = currentStageId + 1;
            ProfileStages[nextStageId].Open = true;
            LevelProfileModel nextLevel = ProfileStages[nextStageId].Levels.Where(l => l.Id == 1).FirstOrDefault();
            nextLevel.Open = true;
        }

        /// <summary>
        /// The current level is marked won first, so a win on the final level of the final stage is
        /// still recorded.
        /// </summary>
        public void UnlockNextLevel(int currentStageId, int currentLevelId)
        {
            SetToWin(currentStageId, currentLevelId);

            if (IsLastStage(currentStageId) && IsLastLevel(currentStageId, currentLevelId))
                return;

            // Winning a stage's last level opens the next stage and its level 1. Otherwise the
            // level with id currentLevelId + 1 opens, so winning level 4 opens level 5.
            if (IsLastLevel(currentStageId, currentLevelId))
                UnlockNextStage(currentStageId);
            else
            {
                int nextLevelId = currentLevelId + 1;
                int lastLevelId = ProfileStages[currentStageId].Levels.OrderBy(l => l.Id).LastOrDefault().Id;
                ProfileStages[currentStageId].Levels.Where(l => l.Id == nextLevelId).FirstOrDefault().Open = true;
            }

            // This line is not reached after the final level of the final stage, so the recently
            // unlocked ids keep their old values in that case.
            SetRecentlyUnlockedIdInfo();
        }

        private void SetToWin(int currentStageId, int currentLevelId)
        {
            ProfileStages[currentStageId].Levels.Where(l => l.Id == currentLevelId).FirstOrDefault().Win = true;
        }

        /// <summary>
        /// This keeps the lowest positive time, and a stored time of zero or less counts as no
        /// time. For example, stored 12.5 with new 10 gives 10, stored 12.5 with new 14 keeps 12.5,
        /// and stored 0 with new 14 gives 14.
        /// </summary>
        public void SetTime(int currentStageId, int currentLevelId, float newTime)
        {
            float currentTime = ProfileStages[currentStageId].Levels.Where(l => l.Id == currentLevelId).FirstOrDefault().Time;
            var bestTime = newTime;
            if (currentTime > 0)
            {
                bestTime = newTime < currentTime ? newTime : currentTime;
            }
            else bestTime = newTime;

            ProfileStages[currentStageId].Levels.Where(l => l.Id == currentLevelId).FirstOrDefault().Time = bestTime;

        }

        public IStageDataService Data { get; private set; }

        public int RecentlyUnlockedStage { get { return recentlyUnlockedStageId; } }

        public int RecentlyUnlockedLevel { get { return recentlyUnlockedLevelId; } }

        /// <summary>
        /// The comparison is against the stage with the highest key, not the last stage added.
        /// </summary>
        public bool IsLastStage(int currentStageId)
        {
            return ProfileStages.OrderBy(s => s.Key).Select(s => s.Value).LastOrDefault().Id == currentStageId;
        }

        /// <summary>
        /// The comparison is against the highest level id in the stage.
        /// </summary>
        public bool IsLastLevel(int currentStageId, int currentLevelId)
        {
            return ProfileStages[currentStageId].Levels.OrderBy(l => l.Id).LastOrDefault().Id == currentLevelId;
        }

        public StageProfileModel GetStageProfile(int stageId)
        {
            return ProfileStages[stageId];
        }

        /// <summary>
        /// Returns null when the stage has no level with that id. An unknown stage id throws
        /// KeyNotFoundException.
        /// </summary>
        public LevelProfileModel GetLevelProfile(int stageId, int levelId)
        {
            return ProfileStages[stageId].Levels.Where(l => l.Id == levelId).FirstOrDefault();
        }

        /// <summary>
        /// This only sets Play to true. Sync is the only path that can clear it.
        /// </summary>
        public void PlayLevel(int currentStageId, int currentLevelId)
        {
            ProfileStages[currentStageId].Levels.Where(l => l.Id == currentLevelId).FirstOrDefault().Play = true;
        }
    }
}
