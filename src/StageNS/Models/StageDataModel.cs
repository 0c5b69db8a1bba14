/*
 * Serializable stage data. Initialize prepares every level and then Noisy, and returns the same
 * instance so the caller can store it; Levels and Noisy must not be null.
 */
using UnityEngine;
using General.Model;
using System;

namespace StageNS.Models
{
    [System.Serializable]
	public class StageDataModel
	{
        public int Id;
        public string[] Name;
        public NoisyModel Noisy;
        public LevelDataModel[] Levels;

        public StageDataModel Initialize()
        {
            for (int i = 0; i < Levels.Length; i++)
            {
                Levels[i].Initialize();
            }

            Noisy.Initialize();
            return this;
        }
	}
}
