/*
 * Exposes each offline data file as a string property; every read loads the text asset again,
 * since nothing is cached here.
 */
using UnityEngine;

namespace Utility
{
    // JSON text of the offline data files under Resources (paths from HelperPath.Data).
    public static class JsonHelper
    {
        public static string DataStageJson { get { return Load(HelperPath.Data.DataStageJson); } }

        public static string EnemyJson { get { return Load(HelperPath.Data.ZombieJson); } }

        public static string ItemExtra { get { return Load(HelperPath.Data.ItemExtra); } }

        public static string ItemLevelJson { get { return Load(HelperPath.Data.ItemLevelJson); } }

        public static string EnemyDetailsJson { get { return Load(HelperPath.Data.ZombieDetailJson); } }

        static string Load(string path)
        {
            // Resources.Load gives null when no TextAsset sits at the path, so a missing file
            // throws NullReferenceException here.
            return Resources.Load<TextAsset>(path).text;
        }
    }
}
