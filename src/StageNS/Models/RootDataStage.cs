/*
 * JSON root holding the stage data array that StageDataManager reads.
 */
using UnityEngine;

namespace StageNS.Models
{
    [System.Serializable]
    public class RootDataStage
    {
        public StageDataModel[] Stages;
    }
}
