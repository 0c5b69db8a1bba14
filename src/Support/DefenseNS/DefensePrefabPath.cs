using Support.ItemNS.Enum;
using System.Collections;
using System;
using Utility;

namespace Support.DefenseNS
{
    /// <summary>
    /// Memuat prefab path berupa HitMan, Commando, Spike, FlameThrower
    /// </summary>
    public class DefensePrefabPath
    {
        /// <summary>
        /// Only Hitman, Commando, Spike and FlameThrower have paths.
        /// </summary>
        Hashtable prefabPaths;

        /// <summary>
        /// Menginisialisasikan hash table yang berisikan prefab path berupa HitMan, Commando, Spike, FlameThrower
        /// </summary>
        public DefensePrefabPath()
        {
            prefabPaths = new Hashtable();
            prefabPaths.Add(ItemName.Hitman, HelperPath.Support.Defense.HitMan);
            prefabPaths.Add(ItemName.Commando, HelperPath.Support.Defense.Commando);
            prefabPaths.Add(ItemName.Spike, HelperPath.Support.Defense.Spike);
            prefabPaths.Add(ItemName.FlameThrower, HelperPath.Support.Defense.FlameThrower);
        }

        /// <summary>
        /// Mengembalikan data berupa string ketika mendapatkan prefab path yang ditentukan
        /// </summary>
        /// <param name="name">memiliki nilai item name</param>
        public string GetPrefabPath(ItemName name)
        {
            try
            {
                return prefabPaths[name].ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
