/*
 * Plain data filled by JsonUtility; field names must match the JSON keys exactly.
 */
using UnityEngine;

namespace LocalAds.Models
{
    [System.Serializable]
    public class GameDataModel
    {
        public string title;
        public string urlGame;
        public string urlImage;
    }
}
