/*
 * Serializable enemy description: a prefab id, an extend type, a shield flag, a Probabilty value
 * and nested Spawned enemies.
 */
using Character.EnemyNS.Enum;

namespace General.Model
{
    using System;

    [Serializable]
    public class EnemyModel 
    {
        public int PrefabId;
        public ExtendType Extend;
        public bool Shield;

        public int Probabilty;
        public EnemyModel[] Spawned;
    }
}
