/*
 * Sets up the promoted-game panel on start. If a newest game model exists it enables the link,
 * shows the game button, hides the logo, broadcasts the game URL and uses the stored background
 * texture. Otherwise it disables the link, shows the logo and uses the default sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using LocalAds.Manager;
using LocalAds.Data.Manager;
using LocalAds.Models;

namespace LocalAds.Manager
{
    public class LocalAdsManager : MonoBehaviour
    {
        public delegate void GameUrl(string gameUrl);
        public static event GameUrl OnSendGameUrl;

        [SerializeField]
        Sprite defaultSprite;

        [SerializeField]
        GameObject ZombieLegendLogo;

        [SerializeField]
        GameObject GameLinkBtn;

        Image background;
        GameDataModel model;
        UI.Buttons.LinkButton linkButton;

        // Use this for initialization
        void Start()
        {
            background = GetComponent<Image>();
            linkButton = GetComponent<UI.Buttons.LinkButton>();
            Initialize();
            SetUpBackground();
        }

        void Initialize()
        {
            model = WebDataManager.Instance.Data.GetNewestGameDataModel;
            if (model != null)
            {
                // The link button is enabled before the URL is sent, so its OnEnable subscription
                // is already in place to receive it.
                linkButton.enabled = true;
                GameLinkBtn.SetActive(true);
                ZombieLegendLogo.SetActive(false);
                SendGameUrl();
            }
            else
            {
                linkButton.enabled = false;
                GameLinkBtn.SetActive(false);
                ZombieLegendLogo.SetActive(true);
            }
        }

        void SendGameUrl()
        {
            if (OnSendGameUrl != null)
                OnSendGameUrl(model.urlGame);
        }

        void SetUpBackground()
        {
            var sprite = model != null ? TextureAssetManager.Instance.GetBackgroundFromByte() : defaultSprite;
            
            
            background.sprite = sprite;
        }
    }
}
