/*
 * Keeps one JSON string in player preferences under a fixed key and reads it back through GetJson.
 * SetNewJson writes only when no value is stored yet or the stored one differs. HasKey is the
 * shared test: it decides whether SetNewJson compares before writing and whether GetJson returns
 * the stored text or null.
 */
using UnityEngine;

namespace LocalAds.Manager
{
    public class LocalAdGameJsonManager
    {

        private static LocalAdGameJsonManager instance = null;
        public static LocalAdGameJsonManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalAdGameJsonManager();
                }
                return instance;
            }
        }

        private const string jsonKey = "jsonKey";


        public string GetJson()
        {
            return GetSavedJson;
        }

        public void SetNewJson(string newJson)
        {

            // A first save skips the comparison because there is nothing stored to read.
            if (!HasKey)
            {
                SaveJson(newJson);
            }
            else
            {
                CheckJson(newJson);
            }
        }

        public bool HasKey
        {
            get
            {
                return Utility.PlayerPrefsCenter.Instance.HasKey(jsonKey);
            }
        }

        private void CheckJson(string newJson)
        {
            string saved = GetSavedJson;
            if (saved != newJson)
            {
                SaveJson(newJson);
            }
        }

        private string GetSavedJson
        {
            get
            {
                if (HasKey)
                {
                    return Utility.PlayerPrefsCenter.Instance.GetString(jsonKey);
                }
                else
                {
                    // Null, not an empty string, tells the caller that nothing has been saved yet.
                    return null;
                }
            }
        }

        private void SaveJson(string newJson)
        {
            Utility.PlayerPrefsCenter.Instance.SaveString(jsonKey, newJson);
        }


    }
}
