/*
 * Serializable data with a Value count and a King name, which is resolved to an EnemyModel at
 * runtime.
 */
using System;
using Utility;

namespace General.Model
{

    [Serializable]
    public class NoisyModel {

        //serialize
        public int Value;
        public string King;

        //runtime usage
        public EnemyModel KingModel;

        /// <summary>
        /// Skips the lookup when Value is zero or negative, so KingModel keeps whatever it held
        /// before.
        /// </summary>
        public void Initialize()
        {
            if (Value <= 0)
            {
                return;
            }
       
            KingModel = BinaryConverter.Instance.GetEnemyModel(King);
        }
    }
}
