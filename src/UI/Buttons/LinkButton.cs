/*
 * Opens the promoted game's URL when pressed. The URL arrives through LocalAdsManager's static
 * event, which this button listens to only while it is enabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Link button.
/// </summary>
namespace UI.Buttons
{
    using LocalAds.Manager;

    public class LinkButton : MonoBehaviour, IPointerDownHandler
    {
        string gameUrl;
        void OpenLink()
        {
            Application.OpenURL(gameUrl);
        }

        #region IPointerDownHandler implementation

        public void OnPointerDown(PointerEventData eventData)
        {
            // Reacts as soon as the pointer goes down, not on a completed click.
            OpenLink();
        }

        #endregion
        #region Subscribe
        void OnSendGameUrl(string gameUrl)
        {
            this.gameUrl = gameUrl;
        }
        void OnEnable()
        {
            LocalAdsManager.OnSendGameUrl += OnSendGameUrl;
        }
        void OnDisable()
        {
            LocalAdsManager.OnSendGameUrl -= OnSendGameUrl;
        }
        #endregion
    }
}
