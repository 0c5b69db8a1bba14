/*
 * Routes reads and writes of Unity's PlayerPrefs through a lazily created singleton whose methods
 * forward each call unchanged.
 */
using UnityEngine;

namespace Utility
{
    // Single access point to PlayerPrefs; keys are passed through unchanged.
    public class PlayerPrefsCenter
    {
        private static PlayerPrefsCenter instance = null;
        public static PlayerPrefsCenter Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlayerPrefsCenter();
                }
                return instance;
            }
        }

        public bool HasKey(string key) { return PlayerPrefs.HasKey(key); }

        /// <summary>
        /// For a key never saved, PlayerPrefs returns its default (0 here and from GetFloat, an
        /// empty string from GetString), so use HasKey to tell that apart from a stored zero.
        /// </summary>
        public int GetInt(string key) { return PlayerPrefs.GetInt(key); }

        public void SaveInt(string key, int value) { PlayerPrefs.SetInt(key, value); }

        public float GetFloat(string key) { return PlayerPrefs.GetFloat(key); }

        public void SaveFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }

        public string GetString(string key) { return PlayerPrefs.GetString(key); }

        public void SaveString(string key, string value) { PlayerPrefs.SetString(key, value); }
    }
}
