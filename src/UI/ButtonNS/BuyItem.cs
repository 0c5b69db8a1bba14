/*
 * Handles a click on the buy or upgrade button for the item shown in ItemDetails. It refreshes
 * that item's user record and current level, plays a matching sound, and then raises onPressed
 * with the item name.
 */
using Support.ItemNS.Enum;
using Sound.SoundFactory;
using UnityEngine;
using Support.ItemNS.Manager.Interface;
using UI.ShopNS;
using Support.ItemNS.Model.RowData;

namespace UI.ButtonNS
{
    public class BuyItem : MyEventTrigger
    {
        [SerializeField]
        AudioClip phurcaseClip, upgradeClip;

        [SerializeField]
        AudioClip maxClip;

        ItemName itemName;
        Support.ItemNS.Model.UserItemModel UserItem;
        ItemLevelModel CurrentItemLevel;
        public delegate void OnPressed(ItemName itemName);

        public static event OnPressed onPressed;

        IUserItemService UserItemService { get => Manager.GameManager.Instance.Profile.UserItem; }
        IDataItemService DataItem { get => Manager.GameManager.Instance.Profile.DataItem; }


        public override void OnClikButton()
        {
            // CheckItem runs Initialize, so itemName is already current when onPressed passes it
            // on.
            CheckItem();

            if (!ReferenceEquals(onPressed, null))
            {
                onPressed(itemName);
            }
        }

        void CheckItem()
        {
            Initialize();
            // The upgrade sound plays if the item is already purchased, and the purchase sound if
            // not. The max sound overrides both whenever the store reports that no upgrade is
            // possible. For example, a purchased item at its top level plays maxClip.
            AudioClip clip = UserItem.Purchased ? upgradeClip : phurcaseClip;
            clip = ItemStoreManager.Instance.CanUpgrade() ? clip : maxClip;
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
            // The record's Id is cast to ItemName to look up the level model for its ItemLevelId.
            CurrentItemLevel = DataItem.GetCurrentItemLevel(((ItemName)UserItem.Id), UserItem.ItemLevelId);
        }

    }
}
