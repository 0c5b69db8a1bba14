/*
 * User item manager: exposes the equipped, used and user item services plus all models; changes
 * single items by user item ID through upgrade, add total, set total, equip and unlock; resets or
 * syncs the whole set.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;

namespace Support.ItemNS.Manager.Interface {
    public interface IUserItemManager {
        IEquipedItemService EquipedItems {
            get;
        }

        IItemAutoUseService UsedItems {
            get;
        }

        IUserItemService UserItemService {
            get;
        }

        UserItemModel[] Models { get; }

        void Reset();
        void Sync(UserItemModel[] userItems);

        void Upgrade(int userItemId);

        void AddTotal(int userItemId, int valueToBeAdded);

        void SetTotal(int userItemId, int value);

        void Equip(int userItemId);

        void UnLock(int userItemId);
    }
}
