/*
 * Serializable per-stage player progress with an open flag and level records.
 */
using UnityEngine;

namespace StageNS.Models
{
    [System.Serializable]
    public class StageProfileModel
    {
        public int Id;
        public string Name;
        public bool Open;
        public LevelProfileModel[] Levels;
    }
}
