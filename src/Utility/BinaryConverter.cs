/*
 * Parses underscore- and comma-delimited strings into enemy, bonus and gift models. GetEnemyModel
 * reads the enemy head before the first comma and passes the rest to GetSpawned, which parses each
 * comma-separated piece through GetEnemyModel again. GetEnemyModels applies GetEnemyModel to each
 * element of an array. A lazily created instance is available through Instance.
 */
using System;
using General.Model;
using UnityEngine;
using System.Text.RegularExpressions;
namespace Utility
{
    public class BinaryConverter
    {
        #region PRIVATE MEMBER VARIABLES

        /// <summary>
        /// Positions of the fields in the underscore-split enemy head: prefab id, flag string, then
        /// probability.
        /// </summary>
        private const int probabiltyIndex = 2;
        private const int prefabIdIndex = 0;
        private const int binaryIndex = 1;

        private const int helm1Id = 0;
        private const int helm2Id = 1;
        private const int shieldId = 2;
        private static BinaryConverter _instance = null;
        #endregion

        #region CONSTRUCTION

        public BinaryConverter()
        {

        }

        #endregion

        #region PUBLIC METHODS

        public static BinaryConverter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BinaryConverter();
                }
                return _instance;
            }
        }

        public EnemyModel GetEnemyModel(string enemy)
        {
            var model = new EnemyModel();
            // The limit of 2 puts every later comma into the second piece, so the spawned list is
            // one flat level. Example: "5_110_3,2_001" gives the head "5_110_3" and the spawned
            // text "2_001".
            string[] splitted = enemy.Split(new[] { ',' }, 2);
            var splittedProperties = Regex.Split(splitted[0], "_");
            var prefabId = Convert.ToInt32(splittedProperties[prefabIdIndex]);
            model.PrefabId = prefabId;
            if (splittedProperties.Length > 1)
            {
                // Padding to 8 with '0' makes positions 0 to 2 always exist, so short flag strings
                // can be indexed. "110" becomes "11000000": position 0 sets Half, position 1
                // overrides it to Full, and position 2 leaves Shield false.
                var binaryArray = splittedProperties[binaryIndex].PadRight(8, '0').ToCharArray();
                model.Extend = binaryArray[helm1Id] == '1' ? Character.EnemyNS.Enum.ExtendType.Half : Character.EnemyNS.Enum.ExtendType.None;
                model.Extend = binaryArray[helm2Id] == '1' ? Character.EnemyNS.Enum.ExtendType.Full : model.Extend;
                model.Shield = binaryArray[shieldId] == '1';
            }
            else
            {
                model.Extend = Character.EnemyNS.Enum.ExtendType.None;
                model.Shield = false;
            }
            model.Spawned = splitted.Length > 1 ? GetSpawned(splitted[1]) : new EnemyModel[0];
            // A missing third field (index out of range) or non-numeric text falls back to
            // probability 1. A failure while parsing the prefab id above is not caught here.
            try
            {
                model.Probabilty = Convert.ToInt32(splittedProperties[probabiltyIndex]);
            }
            catch (Exception)
            {
                model.Probabilty = 1;
            }
            return model;
        }

        EnemyModel[] GetSpawned(string spawned)
        {
            var splitted = Regex.Split(spawned, ",");
            var results = new EnemyModel[splitted.Length];
            for (var i = 0; i < results.Length; i++)
            {
                results[i] = GetEnemyModel(splitted[i]);

            }
            return results;
        }
        public EnemyModel[] GetEnemyModels(string[] names)
        {
            // A null array yields null rather than an empty array.
            if (ReferenceEquals(names, null)) return null;
            var results = new EnemyModel[names.Length];
            for (var i = 0; i < names.Length; i++)
            {
                results[i] = GetEnemyModel(names[i]);
            }
            return results;
        }

        public BonusModel GetBonusModel(string bonus)
        {
            var model = new BonusModel();
            // Expects "bonus_total". Fewer than two parts throws, and any extra parts are ignored.
            var splitedBonus = Regex.Split(bonus, "_");
            model.Bonus = Convert.ToInt32(splitedBonus[0]);
            model.TotalGift = Convert.ToInt32(splitedBonus[1]);
            return model;
        }

        public GiftItemModel GetGiftItem(string gift)
        {
            var model = new GiftItemModel();
            var splitGift = Regex.Split(gift, "_");
            model.ItemName = splitGift[0];
            model.Probability = Convert.ToInt32(splitGift[1]);
            return model;
        }
        #endregion
    }
}
