/*
 * Exposes arrays of item levels in a dictionary keyed by string.
 */
using Support.ItemNS.Model.RowData;
using System.Collections.Generic;

namespace Support.ItemNS.Manager.Interface {
    public interface IItemLevelData {
        IDictionary<string, ItemLevelModel[]> ItemLevels { get; }
    }
}
