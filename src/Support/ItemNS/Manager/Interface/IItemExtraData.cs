/*
 * Exposes extra item data in a dictionary keyed by string.
 */
using Support.ItemNS.Model;
using System.Collections.Generic;

namespace Support.ItemNS.Manager.Interface {
    public interface IItemExtraData {
        IDictionary<string, ItemExtraModel> ItemExtra { get; }
    }
}
