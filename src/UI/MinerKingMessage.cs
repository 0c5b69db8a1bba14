/*
 * Shows a localized warning panel two seconds after OnSpawMinnerKing runs, and pauses the game
 * while the panel is open. OnConfirm hides the panel and restores normal time, so the calls must
 * come in that order or the game stays paused.
 */
using UnityEngine;
using UnityEngine.UI;
using Support.Language;

namespace UI {
    [System.Obsolete]
    public class MinerKingMessage : MonoBehaviour {

        [SerializeField]
        private GameObject MessageUI;
        [SerializeField]
        Text messageTxt;

        /// <summary>
        /// The whole array is passed to LanguageManager.GetTranslatedWord, which returns the text
        /// that is shown.
        /// </summary>
        string[] messages = {
                                "You made him angry. avoid using weapons that have high noise in this episode.",
                                "Kamu sudah membuat nya marah. Hindari penggunaan senjata yang mepunyai tingkat noise yang tinggi pada level ini.",
                                "你讓他生氣了 避免使用此級別具有高噪音水平的武器",
                                "لقد جعلته غاضبا تجنب استخدام الأسلحة ذات مستويات الضوضاء العالية عند هذا المستوى",
                                "lo hiciste enojar Evita usar armas que tengan altos niveles de ruido en este nivel."
        };

        private void Start() {
            MessageUI.SetActive(false);
        }

        private void OnConfirm() {
            MessageUI.SetActive(false);
            Time.timeScale = 1;
        }

        private void OnSpawMinnerKing() {
            // Invoke finds the method by its name and counts scaled time, so it does not fire
            // while Time.timeScale is 0.
            Invoke("ShowMessage", 2f);
        }

        private void ShowMessage() {
            // Pauses scaled time until OnConfirm sets it back to 1.
            Time.timeScale = 0;
            messageTxt.text = LanguageManager.Instance.GetTranslatedWord(messages);
            MessageUI.SetActive(true);
        }
    }
}
