/*
 * Serializable boss entry that holds a float After value and a Path string, and resolves that path
 * into an EnemyModel at runtime.
 */
using Character.EnemyNS;
using UnityEngine;
using Utility;

namespace General.Model
{
    using System;
    [Serializable]
    public class BosModel
    {
        public float After;
        public string Path;

        //Runtime Usage 
        public EnemyModel EnemyModel;

        /// <summary>
        /// Returns null when Path is null or empty, so a caller that assigns the result drops the
        /// boss entry; otherwise it fills EnemyModel through BinaryConverter and returns this same
        /// object.
        /// </summary>
        public BosModel Initialize()
        {
            if (string.IsNullOrEmpty(Path))
            {
                return null;
            }

            EnemyModel = BinaryConverter.Instance.GetEnemyModel(Path);
            return this;
        }
    }
}
