/*
 * Takes an upgrade number so the implementer can change its image.
 */
namespace InPlay.GateNS {
    public interface IGateSprite {
        void UpgradeImage(int upgradeNumber);
    }
}
