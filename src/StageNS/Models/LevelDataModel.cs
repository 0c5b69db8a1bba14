/*
 * Serializable level with its waves. Initialize decodes the Bonus string into BonusModel through
 * BinaryConverter and initializes every wave, so Waves must not be null.
 */
using General.Model;
using System;
using UnityEngine;
using Utility;

namespace StageNS.Models
{
    [System.Serializable]
    public class LevelDataModel
    {
        public int Id;
        public string[] Name;
        public string Bonus;
        public BonusModel BonusModel;
        public WaveModel[] Waves;

        public void Initialize()
        {
            BonusModel = BinaryConverter.Instance.GetBonusModel(Bonus);
            for (int i = 0; i < Waves.Length;i++ )
            {
                Waves[i].Initialize();
            }
        }
    }
}
