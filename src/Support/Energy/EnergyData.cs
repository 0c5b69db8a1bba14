/*
 * Keeps the energy refill time in player prefs under one key; EnergyManager writes it with
 * DateTime.ToBinary and reads it back with long.Parse.
 */
using Utility;

namespace Support.Energy
{
    public static class EnergyData
    {
        public static string GetFirstTimeUseEnergy
        {
            get
            {
                return PlayerPrefsCenter.Instance.GetString(PlayerPrefsKey.LastUseEnergy);
            }
        }

        public static void SetEnergy(string timeInBinary)
        {           
            PlayerPrefsCenter.Instance.SaveString(PlayerPrefsKey.LastUseEnergy, timeInBinary);
        }
    }
}
