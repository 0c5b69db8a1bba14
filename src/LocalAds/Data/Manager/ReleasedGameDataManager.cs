/*
 * Reads the stored promoted-game JSON once, at construction, and parses it into a GameDataModel
 * with JsonUtility. When the stored JSON is null or empty, no parsing happens and
 * GetNewestGameDataModel returns null.
 */
using UnityEngine;
using LocalAds.Models;
using LocalAds.Interfaces;
using LocalAds.Manager;
using LocalAds.Utilily;

namespace LocalAds.Data.Manager
{
    public class ReleasedGameDataManager : ILocalAdGameData
    {
        GameDataModel model;
        string json;

        public ReleasedGameDataManager()
        {
            SetGameData();
        }

        void SetGameData()
        {
            json = LocalAdJsonHelper.NewestGamesDataJson;
            if (!string.IsNullOrEmpty(json))
            {
                model = JsonUtility.FromJson<GameDataModel>(json);
            }
        }

        public GameDataModel GetNewestGameDataModel
        {
            get
            {
                return model;
            }
        }
    }
}
