using UnityEngine;
using UnityEngine.UI;

namespace Ads
{
    /// <summary>
    /// Show the message from unity advertisment manager
    /// </summary>
    public class AdsMessage : MonoBehaviour
    {
        private Text myText;

        // Use this for initialization
        void Start()
        {
            myText = GetComponent<Text>();
        }

        private void OnEnable()
        {
            UnityAdsManager.OnMessegeText += ShowMessage;
        }

        private void OnDisable()
        {
            UnityAdsManager.OnMessegeText -= ShowMessage;
        }

        /// <summary>
        /// Show the messege text
        /// </summary>
        private void ShowMessage(string message)
        {
            myText.text = message;
        }
    } 
}
