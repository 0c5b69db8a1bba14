/*
 * Exposes the newest GameDataModel through a read-only property.
 */
using LocalAds.Models;

namespace LocalAds.Interfaces {
    public interface ILocalAdGameData {
        GameDataModel GetNewestGameDataModel { get; }
    }
}
