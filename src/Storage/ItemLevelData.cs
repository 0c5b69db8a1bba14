/*
 * Loads item level rows from the embedded JSON when constructed and groups them by item name. A
 * row with a negative TotalPerReload gets its Capacity instead. Lookups then find one row by name
 * and level id.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Support.ItemNS.Manager;
using Support.ItemNS.Manager.Interface;
using Support.ItemNS.Model.RowData;
using UnityEngine;
using Utility;

namespace Storage
{
    public class ItemLevelData : IItemLevelData
    {
        public IDictionary<string, ItemLevelModel[]> ItemLevels { get; private set; }

        public ItemLevelData()
        {
            InitItemLevelJson();
        }

        void InitItemLevelJson()
        {
            try
            {
                ItemsLevelRoot loadedData = JsonUtility.FromJson<ItemsLevelRoot>(JsonHelper.ItemLevelJson);
                ItemLevels = new Dictionary<string, ItemLevelModel[]>();
                for (int i = 0; i < loadedData.ItemsLevel.Length; i++)
                {
                    var level = loadedData.ItemsLevel[i];
                    if (level.Stats.TotalPerReload < 0)
                    {
                        level.Stats.TotalPerReload = level.Stats.Capacity;
                    }

                    // The first row with a given name collects every row with that name, so later
                    // rows with the same name are skipped. For example, rows Pistol 1, Pistol 2
                    // and Rifle 1 give two keys, and GetTotalItemLevel returns 2.
                    if (!ItemLevels.ContainsKey(level.Name))
                    {
                        ItemLevels.Add(level.Name, GetItemLevelModels(loadedData, level.Name));
                    }
                }
            }
            catch(Exception ex)
            {
                Debug.Log("Init Item Level json is error " + ex.Message);
            }
        }

        ItemLevelModel[] GetItemLevelModels(ItemsLevelRoot root, string name)
        {
            return root.ItemsLevel.Where(i => i.Name == name).ToArray();
        }

        public ItemLevelModel GetItemLevel(string name, int itemLevelId)
        {
            // An unknown name throws KeyNotFoundException; a known name without the level id
            // returns the default value.
            var levels = ItemLevels[name];
            return levels.Where(i => i.ItemLevelId == itemLevelId).FirstOrDefault();
        }

        public int GetTotalItemLevel()
        {
            return ItemLevels.Count;
        }
    }
}
