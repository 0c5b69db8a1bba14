/*
 * Drives one explosive slot in the item rack. It shows the slot's sprite and remaining count,
 * reacts to drag events raised by the ExplosiveDragable on the dragable image, and broadcasts
 * static events when an explosive is loaded or used and when the slot's position and ammo total
 * become known. Init must run with the user's item before any drag, because the drag handlers read
 * itemLevelModel and userItemModel. Taking an explosive lowers the shown count and putting it back
 * restores it. An explode request fires the load and decrease events and may run a fill bar over
 * the FireRate period. Tapping an empty slot plays a sound.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Support.ItemNS.Model;
using Support.ExplosiveNS;
using Support.ItemNS.Enum;
using UI.RackItemNS.Interface;
using Support.ItemNS.Model.RowData;
using General;

using Support.ItemNS.Manager.Interface;
using Support.ItemNS.Manager;
using General.Data;

namespace UI.RackItemNS.Explosive
{
    public class ExplosiveUI : MonoBehaviour, IItemUI, IPointerDownHandler
    {
        #region Delegates
        /// <summary>
        /// Raised with the current level model and the drop position when an explosive is dropped
        /// on a target.
        /// </summary>
        public delegate void LoadExplosiveRequest(ItemLevelModel itemLevel, Vector3 pos);
        public static event LoadExplosiveRequest OnLoadExplosiveRequest;

        /// <summary>
        /// Raised with the user item Id on each drop, right after the load request.
        /// </summary>
        public delegate void DecreaseTotalExplosive(int userItemId);
        public static event DecreaseTotalExplosive OnDecreaseTotalExplosive;

        /// <summary>
        /// Tells listeners where this slot sits, keyed by item name, so they can locate it.
        /// </summary>
        public delegate void SendCollectorPosition(ItemName itemName, Vector3 pos);
        public static event SendCollectorPosition SendCollectorUIPosition;

        /// <summary>
        /// Reports the starting ammo total each time Init runs.
        /// </summary>
        public delegate void SendAmmo(int totalAmmo);
        public static event SendAmmo OnSendTotalAmmo;

        #endregion

        [SerializeField]
        private ItemUIImage itemUIImage;

        /// <summary>
        /// Set in Start from the first child's Image. It is tinted red while a drag is over a
        /// selector and white otherwise.
        /// </summary>
        private Image backgroundImage;

        [SerializeField]
        private Image explosiveImage;

        [SerializeField]
        private Image barImage;

        [SerializeField]
        private Image dragableImage;

        [SerializeField]
        private Text totalAmmo;

        [SerializeField]
        private AudioClip clip;

        private UserItemModel userItemModel { get; set; }
        private ItemLevelModel itemLevelModel { get; set; }
        /// <summary>
        /// Cached in OnEnable from dragableImage. Its events drive the take, put-back, explode and
        /// hover handlers below.
        /// </summary>
        private ExplosiveDragable explosiveDragable { get; set; }

        #region Properties
        public float FireRate
        {
            get { return itemLevelModel.Stats.FireRate; }
        }

        /// <summary>
        /// Local count shown in the slot. It starts from the user item Total in Init and then moves
        /// by one on each take and put-back, separately from userItemModel.Total.
        /// </summary>
        public int totalAmmonition
        {
            get;
            private set;
        }

        public ItemName itemName
        {
            get;
            private set;
        }

        /// <summary>
        /// True at zero or below, since a take can push the local count past zero.
        /// </summary>
        private bool IsAmmoEmpty
        {
            get { return this.totalAmmonition <= 0; }
        }

        #endregion

        #region Monobehaviour
        /// <summary>
        /// Subscribes five handlers on each enable, and OnDisable removes the same five, so
        /// repeated enable and disable cycles don't stack handlers.
        /// </summary>
        private void OnEnable()
        {
            explosiveDragable = dragableImage.GetComponent<ExplosiveDragable>();
            explosiveDragable.OnTakeExplosive += OnTakeExplosiveReceiver;
            explosiveDragable.OnPutExplosiveBack += OnPutExplosiveBackReceiver;
            explosiveDragable.OnExplodeRequest += OnExplodeReceiver;
            explosiveDragable.OnMouseOverSelector += OnDragOverSelector;
            explosiveDragable.OnMouseExitSelector += OnDragExitSelector;
        }

        private void OnDisable()
        {
            explosiveDragable.OnTakeExplosive -= OnTakeExplosiveReceiver;
            explosiveDragable.OnPutExplosiveBack -= OnPutExplosiveBackReceiver;
            explosiveDragable.OnExplodeRequest -= OnExplodeReceiver;
            explosiveDragable.OnMouseOverSelector -= OnDragOverSelector;
            explosiveDragable.OnMouseExitSelector -= OnDragExitSelector;
        }

        /// <summary>
        /// backgroundImage is only assigned here, so the hover tint handlers depend on Start having
        /// run first.
        /// </summary>
        private void Start()
        {
            backgroundImage = transform.GetChild(0).GetComponent<Image>();
            barImage.fillAmount = 0;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Copies the total into the local count, casts the item Id to ItemName and looks up the
        /// level model from the profile's item data. These come before the events and view updates,
        /// because those steps read these values.
        /// </summary>
        public void Init(UserItemModel userItemModel, bool reinit)
        {
            this.userItemModel = userItemModel;
            totalAmmonition = this.userItemModel.Total;
            itemName = (ItemName)this.userItemModel.Id;
            IDataItemService itemDataService = Manager.GameManager.Instance.Profile.DataItem;
            itemLevelModel = itemDataService.GetCurrentItemLevel((ItemName)userItemModel.Id, userItemModel.ItemLevelId);

            SendTotalAmmo();
            SetUpCollectorPosition();
            SetImageView();
            SetTotalView();
        }

        /// <summary>
        /// Plays the clip only when the local count is zero or below; any other tap does nothing
        /// here.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (IsAmmoEmpty)
            {
                Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(clip, null);
            }
        }

        #endregion

        #region Private Function

        private void SendTotalAmmo()
        {
            if (!object.ReferenceEquals(OnSendTotalAmmo, null))
            {
                OnSendTotalAmmo(totalAmmonition);
            }
        }

        /// <summary>
        /// Resolves ItemName from the item's Name string through ItemEnumHelper, not from Id as
        /// Init does, so both must point to the same item.
        /// </summary>
        private void SetUpCollectorPosition()
        {
            ItemName name = Utility.ItemEnumHelper.itemName[userItemModel.Name];
            if (!object.ReferenceEquals(SendCollectorUIPosition, null))
            {
                SendCollectorUIPosition(name, transform.position);
            }
        }

        /// <summary>
        /// The same sprite goes on the static image and the dragable copy, so the dragged item
        /// looks like the slot.
        /// </summary>
        private void SetImageView()
        {
            Sprite image = itemUIImage.GetSprite(Utility.ItemEnumHelper.itemName[userItemModel.Name]);
            explosiveImage.sprite = image;
            dragableImage.sprite = image;
        }

        private void SetTotalView()
        {
            totalAmmo.text = totalAmmonition.ToString();
        }

        /// <summary>
        /// Fills the bar as currentTime divided by endTime. For example, with FireRate 2 and a
        /// first deltaTime of 0.02, endTime is 2.02 and the fill starts near 0.01 and climbs toward
        /// 1. The bar resets to 0 at the end.
        /// </summary>
        private IEnumerator ViewBarProgress()
        {
            float currentTime = Time.deltaTime;
            float endTime = currentTime + itemLevelModel.Stats.FireRate;
            while (currentTime <= endTime)
            {
                barImage.fillAmount = currentTime / endTime;
                currentTime += Time.deltaTime;
                yield return null;
            }
            barImage.fillAmount = 0;
        }

        /// <summary>
        /// Fires the load request first, then the decrease request. The bar starts only while the
        /// stored userItemModel.Total is still above zero.
        /// </summary>
        private void LoadExplosive(Vector3 targetPos)
        {
            if (OnLoadExplosiveRequest != null)
            {
                OnLoadExplosiveRequest(itemLevelModel, targetPos);
            }

            if (OnDecreaseTotalExplosive != null)
            {
                OnDecreaseTotalExplosive(userItemModel.Id);
            }

            if (userItemModel.Total > 0)
            {
                StartCoroutine(ViewBarProgress());
            }
        }


        /// <summary>
        /// A take tints the background red, removes one from the shown count and refreshes the
        /// text. A put-back reverses both.
        /// </summary>
        private void OnTakeExplosiveReceiver()
        {
            OnDragOverSelector();
            this.totalAmmonition--;
            SetTotalView();
        }

        private void OnPutExplosiveBackReceiver()
        {
            OnDragExitSelector();
            this.totalAmmonition++;
            SetTotalView();
        }


        /// <summary>
        /// Clears the tint before loading, because the drop ends the drag.
        /// </summary>
        private void OnExplodeReceiver(Vector3 pos)
        {
            OnDragExitSelector();
            LoadExplosive(pos);
        }

        private void OnDragOverSelector()
        {
            this.backgroundImage.color = Color.red;
        }

        private void OnDragExitSelector()
        {
            this.backgroundImage.color = Color.white;
        }

        #endregion


    }
}
