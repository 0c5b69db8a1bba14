/*
 * Auto-use manager that uses, resets or sets user items; IItemAutoUseService exposes the resulting
 * UsedItem array read-only.
 */
using Support.ItemNS.Model;
namespace Support.ItemNS.Manager {
    public interface IItemAutoUseManager {
        IItemAutoUseService ItemAutoUseService { get; }
        void UseItem(UserItemModel userItem);
        void Reset(UserItemModel[] userItems);
        void SetUsedItem(UserItemModel[] userItems);
    }

    public interface IItemAutoUseService {
        UserItemModel[] UsedItem { get; }
    }
}
