/*
 * Opens an in-app message window with success or failure texts when a purchase or placement result
 * comes in, and hides it when any window-close event arrives. Handlers are attached only while the
 * component is enabled.
 */
using global::Ads;
using global::InApp;
using InPlay.Manager;
using Support.Language;
using UI.ButtonNS;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class PurchaserMessage : MonoBehaviour
    {
        [SerializeField] private GameObject InAppMessageUI;

        [SerializeField] private Text topText;

        [SerializeField] private Text bottomText;

        [SerializeField] private Text message;

        /// <summary>
        /// The literal strings in these fields are translation keys passed to LanguageManager, not
        /// displayed text.
        /// </summary>
        private string problem = "There is a problem";
        private string failed = "FAILED";
        private string tryAgain = "Please try again!";
        private string congrate = "Congratulation to your purchase";
        private string success = "SUCCESS";
        private string thanks = "Thank you so much";

        private void OnDisable()
        {
            WindowButton.CloseWindow -= CloseWindow;
            Purchaser.OnSuccess -= OnSuccessMessage;
            Purchaser.OnError -= OnErrorMessage;
            PlacementManager.OnError -= OnErrorMessage;

        }

        private void OnEnable()
        {
            WindowButton.CloseWindow += CloseWindow;
            Purchaser.OnSuccess += OnSuccessMessage;
            Purchaser.OnError += OnErrorMessage;
            PlacementManager.OnError += OnErrorMessage;
        }

        private void OnErrorMessage()
        {
            OpenWindow();
            topText.text = LanguageManager.Instance.GetTranslatedWord(problem);
            message.text = LanguageManager.Instance.GetTranslatedWord(failed);
            bottomText.text = LanguageManager.Instance.GetTranslatedWord(tryAgain);
        }

        /// <summary>
        /// The overload for events that pass a message shows that message as given, without
        /// translating it.
        /// </summary>
        private void OnErrorMessage(string msg)
        {
            OpenWindow();
            topText.text = msg;
            message.text = LanguageManager.Instance.GetTranslatedWord(failed);
            bottomText.text = LanguageManager.Instance.GetTranslatedWord(tryAgain);
        }

        private void OnSuccessMessage()
        {
            OpenWindow();
            topText.text = LanguageManager.Instance.GetTranslatedWord(congrate);
            message.text = LanguageManager.Instance.GetTranslatedWord(success);
            bottomText.text = LanguageManager.Instance.GetTranslatedWord(thanks);
        }

        private void OpenWindow()
        {
            InAppMessageUI.SetActive(true);
        }

        /// <summary>
        /// The closing state is ignored, so every CloseWindow event hides this message.
        /// </summary>
        private void CloseWindow(StateGame stateGame)
        {
            InAppMessageUI.SetActive(false);
        }
    }
}
