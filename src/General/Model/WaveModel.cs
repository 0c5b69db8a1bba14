/*
 * Serializable description of one wave: spawn rate and reload, delay, enemy names, a boss entry,
 * specific enemies, gift items and unlocked item names. Initialize turns the stored names into
 * runtime models through BinaryConverter in a fixed order: the enemy list first, then the boss,
 * then the specific enemies, then the gifts.
 */
using System;
using Character.EnemyNS.Enum;
using Utility;

namespace General.Model
{
    [Serializable]
    public class WaveModel {

        public int Id;
        public string Name;

        public int Rate;
        public float Reload;

        public float Delay;
        public int TotalEnemy;

        public string[]  Enemies;
        //runtime enemy model
        public EnemyModel[] EnemyModels;

        //specific enemies datas
        public int SpawnAfter;
        public BosModel Boss;

        #region Specific Enemy
        public SpecificEnemyModel[] SpecificEnemies;
        #endregion //Specific Enemy

        public GiftModel[] GiftItems;

        public string[] UnlockedItems; 

        #region Runtime functions
        /// <summary>
        /// Boss is replaced by the result of its own Initialize, so an empty boss path leaves Boss
        /// null afterwards. Boss must not be null when this runs, because Initialize is called on
        /// it directly.
        /// </summary>
        public void Initialize()
        {
            EnemyModels = BinaryConverter.Instance.GetEnemyModels(Enemies);
            Boss = Boss.Initialize();
            SetSpecificEnemies();
            SetGiftItems();
        }

        /// <summary>
        /// Each entry is replaced by the result of GetGiftModel, so an entry whose Gifts array is
        /// null becomes null in GiftItems. A null GiftItems array is left untouched.
        /// </summary>
        private void SetGiftItems()
        {
            if (object.ReferenceEquals(GiftItems, null))
            {
                return;
            }

            for (int i = 0; i < GiftItems.Length; i++)
            {
                GiftItems[i] = GiftItems[i].GetGiftModel();
            }
        }

        /// <summary>
        /// A null array is skipped. Each entry's Initialize resolves its own Model from its Enemy
        /// name.
        /// </summary>
        private void SetSpecificEnemies()
        {
            if(object.ReferenceEquals(SpecificEnemies, null))
            {
                return;
            }

            for (int i = 0; i < SpecificEnemies.Length; i++)
            {
                SpecificEnemies[i].Initialize();
            }
        }
        #endregion   //Runtime
    }
}
