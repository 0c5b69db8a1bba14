/*
 * Serializable support settings for an enemy; EnemyDataModel.Setup fills in SupportType.
 */
using UnityEngine;

namespace StageNS.Models
{
    [System.Serializable]
    public class SupportTypeDetail
    {
        public Character.EnemyNS.Enum.EnemySupportType SupportType;
        public float SupportVal;
        public float Rate;
    }
}
