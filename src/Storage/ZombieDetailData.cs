/*
 * Keeps enemy detail models, parsed from JSON, in a dictionary keyed by id. They are reached
 * through a static Instance that survives scene loads. The first instance to wake parses the data,
 * and any later instance destroys its own game object.
 */
using UnityEngine;
using System.Collections.Generic;
using Utility;

namespace Storage
{
    /// <summary>
    /// For storing zombie detail in memory.
    /// </summary>
    public class ZombieDetailData : MonoBehaviour
    {
        public static ZombieDetailData Instance { get; private set; }

        private void Awake()
        {
            CreateInstance();
        }

        private void CreateInstance()
        {
            if (Instance == null)
            {
                Instance = this;
                Init();
            }
            else if (Instance != this)
                Destroy(gameObject);

            DontDestroyOnLoad(gameObject);
        }

        private IDictionary<int, EnemyDetailModel> data;
        private void Init()
        {
            data = new Dictionary<int, EnemyDetailModel>();

            // Parsing runs once, in the first instance only. A duplicate id makes Dictionary.Add
            // throw.
            ZombieDetail rootData = JsonUtility.FromJson<ZombieDetail>(JsonHelper.EnemyDetailsJson);

            EnemyDetailModel model = null;
            for (int i = 0; i < rootData.Enemies.Length; i++)
            {
                model = rootData.Enemies[i];
                data.Add(model.Id, model);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an id that is not in the JSON.
        /// </summary>
        public EnemyDetailModel GetModel(int id)
        {
            return data[id];
        }
    }
}
