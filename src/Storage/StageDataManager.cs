/*
 * Loads all stage data from the embedded JSON when constructed, initializing each stage and keying
 * it by stage Id, and answers lookups for a stage, its levels or a single level.
 */
using General.Model;
using StageNS.Manager.Interface;
using StageNS.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Utility;

namespace Storage
{
    public class StageDataManager: IStageDataService
    {
        public StageDataManager()
        {
            SetDataStages();
        }

        IDictionary<int, StageDataModel> DataStages { get; set; }

        void SetDataStages()
        {
            try
            {
                var dataStages = JsonUtility.FromJson<RootDataStage>(JsonHelper.DataStageJson);
                DataStages = new Dictionary<int, StageDataModel>();

                foreach (var stage in dataStages.Stages)
                {
                    // A duplicate stage Id throws; the catch logs it and keeps the stages added
                    // before it.
                    DataStages.Add(stage.Id, stage.Initialize());
                }
            }
            catch(Exception ex)
            {
                Debug.Log("Init Stage is error :" + ex.Message);
            }
        }

        public StageDataModel GetStageDataModel(int stageId)
        {
            return DataStages[stageId];
        }

        public LevelDataModel[] GetLevelDataModels(int stageId)
        {
            return DataStages[stageId].Levels;
        }

        public LevelDataModel GetLevelDataModel(int stageId, int levelId)
        {
            // Searches the levels one by one by level Id and returns null when none matches; an
            // unknown stage throws KeyNotFoundException.
            return DataStages[stageId].Levels.Where(l => l.Id == levelId).FirstOrDefault();
        }
    }
}
