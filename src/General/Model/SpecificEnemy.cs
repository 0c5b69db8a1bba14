/*
 * Two serializable specific-enemy entries, each of which resolves its Enemy name to an EnemyModel
 * through BinaryConverter when Initialize is called. SpecificEnemy is marked obsolete in favour of
 * SpecificEnemyModel.
 */
using System;
using Utility;

namespace General.Model
{
    [Serializable]
    [System.Obsolete("Please use SpecificEnemyModel instead")]
    public class SpecificEnemy{
        public float Reload;
        public int Total;
        public string Enemy;

        //runtime usage 
        public EnemyModel Model;

        public void Initialize()
        {
            Model = BinaryConverter.Instance.GetEnemyModel(Enemy);
        }
    }

    /// <summary>
    /// Carries Total, an int After and a WithShield flag next to Model, which Initialize fills from
    /// the Enemy name.
    /// </summary>
    [Serializable]
    public class SpecificEnemyModel
    {
        public EnemyModel Model; 
        public string Enemy; 
        public int Total;
        public int After;
        public bool WithShield;

        public void Initialize()
        {
            Model = BinaryConverter.Instance.GetEnemyModel(Enemy);
        }
    }
}
