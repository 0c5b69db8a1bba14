/*
 * Shows the victory share reward as "+1000", a line break, then the translated word for coins in
 * upper case.
 */
using Support.Language;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Facebook
{

    public class RewardSharingPerVictoryText : RewardSharing
    {

        string GetCoinsText()
        {
            return LanguageManager.Instance.GetTranslatedWord("Coins").ToUpper();
        }

        protected override string GetStringFormat()
        {
            return string.Format("+{0} \n {1}", 1000, GetCoinsText());
        }
    }
}
