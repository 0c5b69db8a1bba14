/*
 * Serializable per-level player progress: open, won and played flags plus a time value.
 */
using UnityEngine;

namespace StageNS.Models
{
    [System.Serializable]
    public class LevelProfileModel
    {
        public int Id;
        public string Name;
        public bool Open;
        public bool Win;
        public bool Play;
        public float Time;
    }
}
