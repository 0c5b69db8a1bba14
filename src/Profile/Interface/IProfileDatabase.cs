/*
 * Profile storage contract: one ProfileModel, save and reset, and sync calls taking item, stage,
 * potion, gold and energy values.
 */
namespace Profile.Interface {
    public interface IProfileDatabase {
        ProfileModel Model { get; }

        void Save();

        void Reset();

        void SyncItem(Support.ItemNS.Model.UserItemModel[] userItems);

        void SyncStage(StageNS.Models.StageProfileModel[] stages);

        void SyncPotion(int potion);

        void SyncGold(int gold);

        void SyncEnergy(int energy);
    }
}
