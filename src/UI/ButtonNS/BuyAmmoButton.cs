/*
 * Handles a click on the buy-ammo button. It reloads the user's record for the item currently
 * shown in ItemDetails. It then plays the buy sound or the max sound, depending on whether the
 * store allows buying ammo. Finally it raises the static OnBuyAmmo event.
 */
using Manager;
using Sound.SoundFactory;
using Support.ItemNS.Enum;
using Support.ItemNS.Manager.Interface;
using UI.ShopNS;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.ButtonNS
{
    public class BuyAmmoButton : MyEventTrigger
    {

        [SerializeField]
        AudioClip buyAmmoClip, maxClip;

        ItemName itemName;
        Support.ItemNS.Model.UserItemModel UserItem;

        IUserItemService UserItemService { get => GameManager.Instance.Profile.UserItem; }
        IDataItemService DataItem { get => GameManager.Instance.Profile.DataItem; }
        public delegate void Item();
        public static event Item OnBuyAmmo;

        /// <summary>
        /// True when the user's total has reached the item's TotalMax. It reads UserItem, so it
        /// holds a value only after a click has run Initialize.
        /// </summary>
        public bool isAmmoMax
        {

            get
            {
                return UserItem.Total >= DataItem.GetDataItemModel(itemName).TotalMax;
            }
        }


        public override void OnClikButton()
        {
            // Initialize runs first, so itemName and UserItem match the item shown at the moment
            // of the click.
            Initialize();
            CheckItem();

            if (!ReferenceEquals(OnBuyAmmo, null))
            {
                OnBuyAmmo.Invoke();
            }
        }

        void CheckItem()
        {
            var clip = ItemStoreManager.Instance.CanBuyItemAmmo() ? buyAmmoClip : maxClip;
            PlaySound(clip);

        }
        public void PlaySound(AudioClip clip)
        {
            SFXAudioFactory.PlayWithAutoDestroy(clip, null);
        }
        void Initialize()
        {
            itemName = ItemDetails.Instance.itemName;
            UserItem = UserItemService.GetByItemName(itemName);

        }

    }
}
