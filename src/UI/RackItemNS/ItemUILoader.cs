/*
 * Builds one rack of item slots for a configured ItemType. In Awake it takes the first maxItem
 * children, in reverse order, as slots and hides them. In Start it fills each slot that has an
 * equipped item through IItemUI.Init. When a gift item of the same type is collected, every slot
 * is hidden and rebuilt with reinit set. The number of filled slots is kept in EquippedWeapon or
 * EquippedExplosive, depending on type.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using UI.RackItemNS.Interface;
using UnityEngine;

namespace UI.RackItemNS
{
    public class ItemUILoader : MonoBehaviour
    {
        [SerializeField]
        private ItemType type;

        [SerializeField]
        private int maxItem;

        [SerializeField]
        private AudioClip emptyAmmoSound;

        private UserItemModel[] userItems;

        private Transform[] itemUI;

        /// <summary>
        /// Set by the first loader to run Awake; later loaders still build their racks but don't
        /// replace it.
        /// </summary>
        private static ItemUILoader instance = null;

        #region Properties
        public int EquippedWeapon
        {
            get;
            set;
        }

        public int EquippedExplosive
        {
            get;
            set;
        }

        public static ItemUILoader Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Slots must exist before Start builds the rack, so SetFirst runs here, followed by
        /// resetting both counts to zero.
        /// </summary>
        private void Awake()
        {
            if(instance == null)
            {
                instance = this;
            }
            SetFirst();
            SetDefaultEquippedItem();
        }

        private void SetDefaultEquippedItem()
        {
            EquippedWeapon = 0;
            EquippedExplosive = 0;
        }

        #endregion

        #region MonoBehaviour
        /// <summary>
        /// Maps slots from the last of the first maxItem children down to the first. For example,
        /// maxItem 3 maps itemUI[0], [1] and [2] to children 2, 1 and 0. The object needs at least
        /// maxItem children.
        /// </summary>
        private void SetFirst()
        {
            itemUI = new Transform[maxItem];
            int firstIndx = maxItem - 1;
            for(int i = 0; i < maxItem; i++)
            {
                Transform slot = this.transform.GetChild(firstIndx); 
                firstIndx--;
                itemUI[i] = slot;
                itemUI[i].gameObject.SetActive(false);
            }
        }
        
        private void Start()
        {
            BuildItemInRack(false);
        }

        /// <summary>
        /// Expects the returned array to have at least maxItem entries, and a null entry leaves its
        /// slot hidden. The count becomes the index plus one of the last non-null entry, so a gap
        /// still counts: items at 0 and 2 give 3.
        /// </summary>
        private void BuildItemInRack(bool reinit)
        {
            userItems = Manager.GameManager.Instance.Profile.EquipedItem.GetEquipedItemsByType(type);
            
            for (int i = 0; i < maxItem; i++)
            {
                if (!object.ReferenceEquals(userItems[i], null))
                {
                    itemUI[i].gameObject.SetActive(true);
                    itemUI[i].GetComponent<IItemUI>().Init(userItems[i], reinit);
                    SetMaxItem(i + 1);
                }
            }
        }

        /// <summary>
        /// Any type other than Weapon or Explosive stores nothing.
        /// </summary>
        private void SetMaxItem(int EquippedItem)
        {
            if (type == ItemType.Weapon)
            {
                this.EquippedWeapon = EquippedItem;
            }
            else if (type == ItemType.Explosive)
            {
                this.EquippedExplosive = EquippedItem;
            }
        }

        /// <summary>
        /// Ignores collections of other types. Hiding every slot first means a slot whose entry is
        /// now null stays hidden after the rebuild.
        /// </summary>
        private void OnReceiveNewItem(ItemType type, ItemName name, int total)
        {
            if (type != this.type)
            {
                return;
            }

            for (int i = 0; i < maxItem; i++)
            {
                itemUI[i].gameObject.SetActive(false);
            }
            BuildItemInRack(true);
        }

        private void OnEnable()
        {
            Support.CollectableNS.GiftItem.OnCollectedIntoRackStatic += OnReceiveNewItem;
        }

        private void OnDisable()
        {
            Support.CollectableNS.GiftItem.OnCollectedIntoRackStatic -= OnReceiveNewItem;
        }
        #endregion
    }
}
