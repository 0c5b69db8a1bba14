/*
 * Internal JSON root that wraps the array of stage profile records.
 */
using UnityEngine;

namespace StageNS.Models
{
    [System.Serializable]
    internal class RootProfileStage
    {
        public StageProfileModel[] stages;
    }
}
