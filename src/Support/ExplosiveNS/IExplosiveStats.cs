/*
 * Internal setup contract that takes an ItemLevelModel.
 */
using Support.ItemNS.Model.RowData;

namespace Support.ExplosiveNS {

    interface IExplosiveStats {
        void Init(ItemLevelModel itemLevel);
    }
}
