/*
 * Two calls share the gift list and the enemy countdown: OnWaveStart resets and fills both, then
 * each OnEnemyZeroHP may hand the front gift to Give, which routes it to one of three static
 * events by item name. The handler is hooked to WaveManager only while the component is enabled,
 * so a disabled manager keeps its last wave's gifts.
 */
using System.Collections.Generic;
using Character.EnemyNS.Interface;
using General.Model;
using Manager;
using Support.ItemNS.Enum;
using UnityEngine;

namespace InPlay.Manager
{
    // Gifts of the current wave, dropped where enemies fall: each GiftModel drops one of its items (picked by
    // Probability weight) carrying its Total; each item of UnlockedItems not yet purchased drops as an unlock.
    // Drops spread over the wave's kills so that all have dropped by its last kill. HP gives health, Potion
    // potions. Sits on the InPlayRelay object after GiftLoader.
    public class GiftManager : MonoBehaviour, IEnemyListener
    {
        public delegate void LoadGiftDelegate(int userItemId, int total, bool unlock);
        public delegate void GiveHealthDelegate(float totalHealth);
        public delegate void GivePotionDelegate(int total);
        public static event LoadGiftDelegate OnLoadGift;
        public static event GiveHealthDelegate OnGiveHealth;
        public static event GivePotionDelegate OnGivePotion;

        struct Gift
        {
            public ItemName name;
            public int total;
            public bool unlock;
        }

        /// <summary>
        /// Queue order is all picked GiftItems first, then the unlocks, and drops always take the
        /// front entry.
        /// </summary>
        List<Gift> gifts = new List<Gift>();
        int enemyLeft;

        void OnEnable()
        {
            WaveManager.OnWaveStart += OnWaveStart;
        }

        void OnDisable()
        {
            WaveManager.OnWaveStart -= OnWaveStart;
        }

        void OnWaveStart(WaveModel wave)
        {
            gifts.Clear();
            // Countdown of kills still to come; it falls by one on every zero-HP enemy, drop or
            // not.
            enemyLeft = wave.TotalEnemy;
            for (int i = 0; wave.GiftItems != null && i < wave.GiftItems.Length; i++)
            {
                GiftModel model = wave.GiftItems[i];
                if (model != null && model.GiftsItem.Length > 0)
                {
                    gifts.Add(new Gift { name = Pick(model.GiftsItem), total = model.Total, unlock = false });
                }
            }
            for (int i = 0; wave.UnlockedItems != null && i < wave.UnlockedItems.Length; i++)
            {
                ItemName name = GetItemName(wave.UnlockedItems[i]);
                // An item already purchased adds no unlock gift, so a replayed wave can have fewer
                // drops.
                if (!GameManager.Instance.Profile.UserItem.GetUserItemById((int)name).Purchased)
                {
                    gifts.Add(new Gift { name = name, total = 0, unlock = true });
                }
            }
        }

        /// <summary>
        /// Weighted pick: with weights 3 and 1 the sum is 4 and value is 0 to 3; values 0 to 2 go
        /// below zero after the first subtraction and pick the first item, value 3 reaches the last
        /// item.
        /// </summary>
        ItemName Pick(GiftItemModel[] items)
        {
            int sum = 0;
            for (int i = 0; i < items.Length; i++)
            {
                sum += items[i].Probability;
            }
            int value = Random.Range(0, sum);
            // The loop stops before the last item, which takes whatever value is left over.
            for (int i = 0; i < items.Length - 1; i++)
            {
                value -= items[i].Probability;
                if (value < 0)
                {
                    return GetItemName(items[i].ItemName);
                }
            }
            return GetItemName(items[items.Length - 1].ItemName);
        }

        ItemName GetItemName(string name)
        {
            // A name that matches no ItemName member makes Enum.Parse throw an ArgumentException.
            return (ItemName)System.Enum.Parse(typeof(ItemName), name);
        }

        public void OnEnemyCome(ICharacter enemy)
        {
        }

        // Drops with chance gifts left / enemies left in the wave.
        public void OnEnemyZeroHP(ICharacter enemy)
        {
            // With 2 gifts and 4 enemies left, Random.Range(0, 4) yields 0 to 3, so the chance is
            // 2 in 4; once enemyLeft is no more than the gift count every kill drops. Mathf.Max
            // keeps the upper bound at 1 when the count runs out, so later kills still drop any
            // gift left.
            if (gifts.Count > 0 && Random.Range(0, Mathf.Max(enemyLeft, 1)) < gifts.Count)
            {
                Give(gifts[0]);
                gifts.RemoveAt(0);
            }
            enemyLeft--;
        }

        void Give(Gift gift)
        {
            // HP and Potion gifts go to their own events and never reach OnLoadGift, so their
            // unlock flag is ignored.
            if (gift.name == ItemName.HP)
            {
                if (OnGiveHealth != null)
                {
                    OnGiveHealth(gift.total);
                }
            }
            else if (gift.name == ItemName.Potion)
            {
                if (OnGivePotion != null)
                {
                    OnGivePotion(gift.total);
                }
            }
            else if (OnLoadGift != null)
            {
                // The ItemName value is passed as the user item id, with total 0 for unlocks.
                OnLoadGift((int)gift.name, gift.total, gift.unlock);
            }
        }
    }
}
