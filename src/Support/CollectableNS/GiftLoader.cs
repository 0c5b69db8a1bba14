/*
 * Spawns the collectables that the gift and gold managers request, placing each at a random point
 * between the world origin and the head of the last enemy that reached zero HP. Item gifts appear
 * one at a time. A request waits until canLoadGift is true, then spawns and initializes a GiftItem
 * and clears the flag. The flag is set again only when that gift reports it reached the rack.
 * Gold, health and potion gifts are spawned at once without this gate.
 */
using Character.EnemyNS.Interface;
using General.Pool;
using InPlay;
using InPlay.Manager;
using Support.ItemNS;
using System.Collections;
using UnityEngine;
using Utility;

namespace Support.CollectableNS
{
    public class GiftLoader : MonoBehaviour, InPlay.IEnemyListener
    {
        public delegate void GiftDelegate();
        public static event GiftDelegate OnLoadGift;

        private void OnLoadGiftReport()
        {
            if (!object.ReferenceEquals(OnLoadGift, null))
            {
                OnLoadGift();
            }
        }

        GameObject unlockedItemPrefab;
        GameObject giftItemPrefab;

        GameObject coinPrefab;

        GameObject healthGift;
        GameObject potionGift;

        private void Start()
        {
            potionGift = Resources.Load<GameObject>(HelperPath.Support.Collectable.PotionGift);
            healthGift = Resources.Load<GameObject>(HelperPath.Support.Collectable.HealthGift);

            coinPrefab = Resources.Load<GameObject>(HelperPath.Support.Collectable.Coin);

            unlockedItemPrefab = Resources.Load<GameObject>(HelperPath.Support.Collectable.UnlockedItem);
            giftItemPrefab = Resources.Load<GameObject>(HelperPath.Support.Collectable.GiftItem);
            // Opening the gate only after the prefabs are loaded makes item requests that arrive
            // between OnEnable and Start wait instead of spawning from an unloaded prefab.
            canLoadGift = true;
        }

        Vector3 lastEnemyPos;

        public void OnEnemyCome(ICharacter enemy)
        {
        }

        public void OnEnemyZeroHP(ICharacter enemy)
        {
            lastEnemyPos = enemy.HeadPos;
        }

        private void LoadGift(int userItemId, int total, bool unlock)
        {
            StartCoroutine(LoadGiftIEnumerator(userItemId, total, unlock));
        }

        bool canLoadGift;

        private IEnumerator LoadGiftIEnumerator(int userItemId, int total, bool unlock)
        {
            while (!canLoadGift)
            {
                yield return null;
            }

            // No yield sits between leaving the wait loop and clearing the flag. So when the gate
            // opens, only one waiting request gets through, and the rest keep waiting for the next
            // collection.
            GameObject giftObject = GameObjectUtil.Instance.Instantiate(GetPrefab(unlock), giftPosition);
            GiftItem giftItem = giftObject.GetComponent<GiftItem>();

            giftItem.Initialize(userItemId, total, unlock);
            giftItem.OnCollectedIntoRack += OnCollect;
            canLoadGift = false;
            OnLoadGiftReport();
        }

        /// <summary>
        /// Reopens the gate for the next waiting item gift and drops the subscription added when
        /// this gift was spawned.
        /// </summary>
        private void OnCollect(GiftItem giftItem)
        {
            canLoadGift = true;
            giftItem.OnCollectedIntoRack -= OnCollect;
        }

        private GameObject GetPrefab(bool unlock)
        {
            if (unlock)
            {
                return unlockedItemPrefab;
            }
            return giftItemPrefab;
        }

        private Vector2 giftPosition
        {
            get
            {
                // Each axis is drawn between 0 and the enemy head, so a head at (4, 2) gives a
                // point inside the rectangle from (0, 0) to (4, 2).
                float x = Random.Range(Vector2.zero.x, lastEnemyPos.x);
                float y = Random.Range(Vector2.zero.y, lastEnemyPos.y);

                Vector2 pos = new Vector2(x, y);
                return pos;
            }
        }

        private void LoadGold()
        {
            GameObject gold = GameObjectUtil.Instance.Instantiate(coinPrefab, giftPosition);
            gold.GetComponent<GoldItem>().Init();
        }

        private void OnGiveHealth(float totalHealth)
        {
            // Health and potion gifts report OnLoadGift before they spawn, while gold does not
            // report it.
            OnLoadGiftReport();
            GameObject health = GameObjectUtil.Instance.Instantiate(healthGift, giftPosition);
            health.GetComponent<HealthGift>().Initialize(totalHealth);
        }

        private void OnGivePotion(int total)
        {
            OnLoadGiftReport();
            GameObject potion = GameObjectUtil.Instance.Instantiate(potionGift, giftPosition);
            potion.GetComponent<PotionGift>().Initialize(total);
        }

        private void OnEnable()
        {
            GoldManager.OnLoadGold += LoadGold;
            GiftManager.OnLoadGift += LoadGift;
            GiftManager.OnGiveHealth += OnGiveHealth;
            GiftManager.OnGivePotion += OnGivePotion;
        }

        private void OnDisable()
        {
            GiftManager.OnLoadGift -= LoadGift;
            GoldManager.OnLoadGold -= LoadGold;
            GiftManager.OnGiveHealth -= OnGiveHealth;
            GiftManager.OnGivePotion -= OnGivePotion;
        }
    }
}
