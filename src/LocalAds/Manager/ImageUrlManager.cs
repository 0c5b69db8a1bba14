/*
 * Remembers an image URL in player preferences under one fixed key through PlayerPrefsCenter, and
 * reports whether a given URL differs from the remembered one, so a caller can test a new URL with
 * IsImageUrlChanged and store it with SaveUrl.
 */
using UnityEngine;

namespace LocalAds.Manager
{
    public class ImageUrlManager
    {
        private static ImageUrlManager instance = null;

        public static ImageUrlManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ImageUrlManager();
                }
                return instance;
            }
        }
        private readonly string imgUrl = "imgUrl";

        public void SaveUrl(string url)
        {
            Utility.PlayerPrefsCenter.Instance.SaveString(imgUrl, url);
        }

        public bool IsImageUrlChanged(string newImgUrl)
        {
            // String != is an ordinal, case-sensitive comparison, so any difference in spelling or
            // case counts as a change.
            return newImgUrl != GetSavedUrl;
        }
        private string GetSavedUrl
        {
            get
            {
                return Utility.PlayerPrefsCenter.Instance.GetString(imgUrl);
            }
        }
    }

}
