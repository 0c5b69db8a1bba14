/*
 * Shows the translated "MORE HP" label and the bonus amount. The text is set once in Start and
 * again on each OnUpdateMoreHP event while the object is enabled.
 */
using Manager;
using Support.Language;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class MoreHPAdsRewardUI : MonoBehaviour
    {
        [SerializeField] private Text text;

        private int MoreHP
        {
            get { return MoreHPRewardManager.Instance.MoreHP; }
        }

        private void Start()
        {
            SetupText(MoreHP);
        }

        private void SetupText(int moreHP)
        {
            // Joins the translated label, a space and the amount; for example, label X with 3
            // shows "X 3".
            text.text = string.Format("{0} {1}", GetMoreHPText, moreHP);
        }


        private string GetMoreHPText
        {
            get
            {
                return LanguageManager.Instance.GetTranslatedWord("MORE HP");
            }
        }

        private void OnEnable()
        {
            MoreHPRewardManager.OnUpdateMoreHP += SetupText;
        }

        private void OnDisable()
        {
            MoreHPRewardManager.OnUpdateMoreHP -= SetupText;
        }
    }
}
