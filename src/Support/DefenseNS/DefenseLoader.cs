using UnityEngine;
using Support.ItemNS;
using Support.CollectableNS;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Utility;
using Manager;
using Support.ItemNS.Model.RowData;
using System.Collections.Generic;

namespace Support.DefenseNS
{
    /// <summary>
    /// Mengatur item pertahanan support seperti flame thrower dan spike
    /// </summary>
    public class DefenseLoader : MonoBehaviour
    {
        DefensePrefabPath defensePrefabPath;

        /// <summary>
        /// The first two children of this object are the friend anchor points.
        /// </summary>
        Queue<Transform> friendPos;

        int totalFriend;

        private void Start()
        {
            defensePrefabPath = new DefensePrefabPath();

            BuildFriend();
            BuildDefenseSupport();
        }

        UserItemModel[] equipedDefense;

        /// <summary>
        /// Memuat flameThrower dan hitman, commando pada support
        /// </summary>
        private void BuildFriend()
        {
            equipedDefense = GameManager.Instance.Profile.EquipedItem.GetEquipedItemsByType(ItemType.Defense);

            InitFriendPos();
            BuildDefenses(equipedDefense, LoadFriend);
        }

        UserItemModel[] autoUsedItems;

        //Load FlameThrower, Spike
        private void BuildDefenseSupport()
        {
            autoUsedItems = GameManager.Instance.Profile.UseItem.UsedItem;
            BuildDefenses(autoUsedItems, LoadDefense);
        }

        /// <summary>
        /// Menginisialisasikan posisi flame thrower
        /// </summary>
        private void InitFriendPos()
        {
            friendPos = new Queue<Transform>();

            // Exactly two friend slots exist. A third equipped friend would dequeue from an empty
            // queue and throw.
            for (int i = 0; i < 2; i++)
            {
                friendPos.Enqueue(transform.GetChild(i).transform);
            }
        }

        /// <summary>
        /// Memuat pertahanan dari daftar user item
        /// </summary>
        /// <param name="userItems">memiliki nilai user item</param>
        /// <param name="Load">void yang dimuat untuk objek</param>
        private void BuildDefenses(UserItemModel[] userItems, System.Action<GameObject> Load)
        {
            // Null entries and items without a prefab path are skipped.
            for (int i = 0; i < userItems.Length; i++)
            {
                if (userItems[i] != null)
                {
                    var prefab = GetPrefab(userItems[i].Name);
                    if (object.ReferenceEquals(prefab, null))
                    {
                        continue;
                    }
                    Load(prefab);
                }
            }
        }

        /// <summary>
        /// Memuat flame thrower dan spike
        /// </summary>
        /// <param name="prefab">objek yang dimuat</param>
        private void LoadDefense(GameObject prefab)
        {
            Instantiate(prefab, transform);
        }

        /// <summary>
        /// Memuat flameThrower, Commando, hitman
        /// </summary>
        /// <param name="prefab">objek yang dimuat</param>
        private void LoadFriend(GameObject prefab)
        {
            // totalFriend counts the friends added as children after the two anchors, and
            // ResetDefenseSupport relies on this. A friend rebuilt after the support defenses is
            // moved before them, so the child order stays anchors, friends, support defenses.
            totalFriend++;
            Transform pos = friendPos.Dequeue();

            GameObject friend = Instantiate(prefab, pos.position, Quaternion.identity, transform);
            friend.transform.SetSiblingIndex(totalFriend + 1);

            if (friend.GetComponent<SpriteRenderer>() != null)
            {
                // Friends take the sorting layer of their anchor so they draw at the same depth.
                friend.GetComponent<SpriteRenderer>().sortingLayerName = pos.GetComponent<SpriteRenderer>().sortingLayerName;
            }
        }

        /// <summary>
        /// Mengembalikan objek berbentuk prefab
        /// </summary>
        /// <param name="name">memiliki nilai nama</param>
        private GameObject GetPrefab(string name)
        {
            // The indexer throws if the name string has no entry in itemName.
            var itemName = ItemEnumHelper.itemName[name];
            return Resources.Load<GameObject>(defensePrefabPath.GetPrefabPath(itemName));
        }

        /// <summary>
        /// Mereset fungsi - fungsi flame thrower, hitman, spike
        /// </summary>
        /// <param name="type">memiliki nilai fungsi item</param>
        /// <param name="itemName">memiliki nilai nama item</param>
        /// <param name="total">memiliki total nilai fungsi item</param>
        private void OnReceiveNewItem(ItemType type, ItemName itemName, int total)
        {
            // Walls are built elsewhere, so they trigger no rebuild here.
            if (type != ItemType.Defense || itemName == ItemName.Wall)
            {
                return;
            }

            if (IsFriend(itemName))
            {
                ResetFriend();
                BuildFriend();
            }
            else
            {
                ResetDefenseSupport();
                BuildDefenseSupport();
            }
        }

        /// <summary>
        /// Menghapus child flame thrower hingga commando yang dimulai dari urutan ke 2
        /// </summary>
        private void ResetFriend()
        {
            // Child order is assumed to be two anchors, then friends, then support defenses.
            // Destroy runs at end of frame, so indices stay stable during the loop.
            for (int i = 2; i < totalFriend + 2; i++)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
            totalFriend = 0;
        }

        /// <summary>
        /// Menghapus child pertahanan yang berada setelah flameThrower hingga commando
        /// </summary>
        private void ResetDefenseSupport()
        {
            // Children from index totalFriend + 2 onward are the support defenses.
            for (int i = 0 + totalFriend + 2; i < transform.childCount; i++)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// Menentukan true atau false pada objek flame thrower sampai commando
        /// </summary>
        /// <param name="name">memiliki nilai nama item</param>
        private bool IsFriend(ItemName name)
        {
            return name == ItemName.FlameThrower ||
                name == ItemName.Hitman ||
                name == ItemName.Commando;
        }

        private void OnEnable()
        {
            GiftItem.OnCollectedIntoRackStatic += OnReceiveNewItem;
        }

        private void OnDisable()
        {
            GiftItem.OnCollectedIntoRackStatic -= OnReceiveNewItem;
        }
    }
}
