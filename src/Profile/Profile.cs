/*
 * Stores a serializable player profile record and reads or writes the current profile name in
 * player preferences through PlayerPrefsCenter under the PlayerPrefsKey.Profile key.
 * MaybeSetProfil writes a name only when none is stored yet, and SetProfil always overwrites it.
 */
using System;
using Support.ItemNS.Model;
using StageNS.Models;
using Utility;

namespace Profile
{
    /// <summary>
    /// Plain data record; Serializable lets Unity and .NET serializers persist its public fields.
    /// </summary>
    [Serializable]
    public class ProfileModel
    {
        public string Name;
        public int Gold;
        public int Energy;
        public int Potion;
        public UserItemModel[] UserItems;
        public StageProfileModel[] Stages;
    }

    public class AlvoRia
    {
        public AlvoRia()
        {

        }

        public static string TheProfile
        {
            get
            {
                return PlayerPrefsCenter.Instance.GetString(PlayerPrefsKey.Profile);
            }
        }

        /// <summary>
        /// Writes only when the stored profile is null or empty, so an existing name is never
        /// replaced here.
        /// </summary>
        public static void MaybeSetProfil(String name)
        {
            if (string.IsNullOrEmpty(TheProfile))
            {
                SetProfil(name);
            }
        }

        public static void SetProfil(String name)
        {
            PlayerPrefsCenter.Instance.SaveString(PlayerPrefsKey.Profile, name);
        }
        
    }
}
