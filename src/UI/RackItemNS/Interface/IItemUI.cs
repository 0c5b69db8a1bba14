/*
 * Initializes item UI from a UserItemModel; reinit flags whether this is a repeat initialization.
 */
using Support.ItemNS.Model;

namespace UI.RackItemNS.Interface {
    public interface IItemUI {
        void Init(UserItemModel userItemModel, bool reinit);
    }
}
