/*
 * Shows one home-screen panel at a time in response to clicks broadcast by ButtonHandler. Each
 * click first hides the settings and credit panels, then turns on the one matching the button, or
 * opens an external privacy-policy page through Application.OpenURL. The handler is subscribed
 * only while this component is enabled.
 */
using UnityEngine;
using UI.ButtonNS;

namespace Manager
{
    public class HomeWindowManager : MonoBehaviour
    {
        [SerializeField]
        private GameObject settings;
        
        [SerializeField]
        private GameObject creditUI;

        private void DisplayWindow(ButtonEnum type)
        {
            // Hiding both panels first means a click that matches neither panel, such as the
            // privacy-policy button, still leaves both closed.
            DisableAllWindows();
            if (type == ButtonEnum.ToOption) {
                settings.SetActive(true);
            }
            else if (type == ButtonEnum.ToCredit) {
                creditUI.SetActive(true);
            }
            else if (type == ButtonEnum.ToPrivacyPolicy) {
                OpenURL();
            }
        }

        private void DisableAllWindows()
        {
            settings.SetActive(false);
            creditUI.SetActive(false);
        }

        public void OpenURL()
        {
            Application.OpenURL("https://www.game-studio.example/privacy-policy/");
        }
        
        void OnEnable()
        {
            ButtonHandler.OnClick += DisplayWindow;
        }
        
        void OnDisable()
        {
            ButtonHandler.OnClick -= DisplayWindow;
        }
    }
}
