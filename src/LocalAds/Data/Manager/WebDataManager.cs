/*
 * Lazily creates one shared holder whose Data property exposes a game-data object built once, as a
 * ReleasedGameDataManager, in the private constructor.
 */
using LocalAds.Data;
using LocalAds.Interfaces;
using UnityEngine;

namespace LocalAds.Data.Manager
{
    public class WebDataManager
    {

        public ILocalAdGameData Data { get; private set; }


        /// <summary>
        /// Private, so Instance is the only way to obtain an object.
        /// </summary>
        private WebDataManager()
        {
            Data = new ReleasedGameDataManager();
        }

        private static WebDataManager instance = null;

        public static WebDataManager Instance
        {
            get
            {
                if(instance == null)
                {
                    instance = new WebDataManager();
                }
                return instance;
            }
        }
    }
}
