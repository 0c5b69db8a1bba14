/*
 * Shows a loading bar while it fetches promoted-game data, then opens the main scene. With no
 * network it goes straight on; otherwise it downloads the platform's JSON under a three-second
 * limit, stores it if the request succeeded, reads the newest game model, and downloads that
 * game's image only when its URL differs from the saved one. Every path, including an unsupported
 * platform, a timeout or a missing model, ends in GotoMainScene. Download and scene-load progress
 * share the same bar and text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LocalAds.Data.Manager;
using LocalAds.Manager;
using LocalAds.Models;
using LocalAds.Utilily;
using Support.Language;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LocalAds.Data.Manager
{

    public class PreparingResources : MonoBehaviour
    {
        /// <summary>
        /// Uses the full date and time, so a wait that spans midnight times out too.
        /// </summary>
        public class Timer
        {
            private DateTime currentTime;
            private double waitingTime;
            public Timer(double waitingTime)
            {
                currentTime = DateTime.Now;
                this.waitingTime = waitingTime;
            }

            public bool IsTimeOut
            {
                get
                {
                    var difference = DateTime.Now - currentTime;
                    return difference.TotalSeconds >= waitingTime;
                }
            }
        }

        [SerializeField]
        Image slider;
        [SerializeField]
        Text progressText;

        GameDataModel model;
        string jsonUrl;
        string imgUrl;

        // Use this for initialization
        void Start()
        {
            if (!isConnectionFailed)
                InitJson();
            else
                GotoMainScene();
        }

        bool isConnectionFailed { get { return Application.internetReachability == NetworkReachability.NotReachable; } }

        void InitJson()
        {
            jsonUrl = LocalAdJsonHelper.GetJsonUrl();
            CheckJsonUrl();
        }
        void CheckJsonUrl()
        {
            // GetJsonUrl gives null on platforms other than Android and iPhone, which skip the
            // download.
            if (jsonUrl != null)
                StartCoroutine(DownloadJsonFromWeb());
            else
                GotoMainScene();
        }

        void InitNewestGameSprite()
        {
            model = WebDataManager.Instance.Data.GetNewestGameDataModel;
            // A failed download leaves no model: the game goes on without the promoted game.
            if (model == null)
            {
                GotoMainScene();
                return;
            }
            imgUrl = model.urlImage;
            StartCoroutine(DownloadSpriteFromWeb());
        }

        IEnumerator DownloadJsonFromWeb()
        {
            WWW www = new WWW(jsonUrl);

            double waitingTimeInSecond = 3f; //3 seconds
            var timer = new Timer(waitingTimeInSecond);
            while (!www.isDone)
            {
                // On timeout the scene load starts and the request is disposed; the JSON and image
                // steps are skipped.
                if (timer.IsTimeOut)
                {
                    GotoMainScene();
                    www.Dispose();
                    yield break;
                }

                SetSliderProgress(www.progress);

                yield return null;
            }

            // The JSON is stored only when the request succeeded, so a failed one keeps the last.
            if (string.IsNullOrEmpty(www.error))
                LocalAdGameJsonManager.Instance.SetNewJson(www.text);

            // Reached whether or not the request succeeded; only a timeout skips it.
            InitNewestGameSprite();

            www.Dispose();
        }

        IEnumerator DownloadSpriteFromWeb()
        {
            // The image is fetched only when its URL differs from the one saved after the last
            // successful download; otherwise the scene loads at once.
            var isImgUrlChanged = ImageUrlManager.Instance.IsImageUrlChanged(imgUrl);
            if (isImgUrlChanged)
            {
                WWW www = new WWW(imgUrl);
                while (!www.isDone)
                {
                    SetSliderProgress(www.progress);
                    yield return null;
                }
                var texture = www.texture;

                // The URL is saved only after the texture is stored, and neither is stored when the
                // request failed, so a failed or interrupted download is retried next launch.
                if (string.IsNullOrEmpty(www.error))
                {
                    TextureAssetManager.Instance.SetTexture(texture);
                    ImageUrlManager.Instance.SaveUrl(imgUrl);
                }
                www.Dispose();
            }

            GotoMainScene();
        }

        //NavigateToMainSceneIfPossible
        void GotoMainScene()
        {
            // Loads the scene at build index 1 in the background while the bar keeps updating.
            StartCoroutine(LoadAsynchronously(1));
        }
        IEnumerator LoadAsynchronously(int sceneIndex)
        {
            AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

            while (!operation.isDone)
            {
                SetSliderProgress(operation.progress);
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Set the slider progress value.
        /// </summary>
        /// <param name="_progress"></param>
        void SetSliderProgress(float _progress)
        {
            //Value between 0 to 1
            var progress = Mathf.Clamp01(_progress / 0.9f);
            // The division by 0.9 above is there because Unity's async scene load reports at most
            // 0.9 until activation, so 0.9 shows as 100% and 0.45 as 50%; the clamp keeps larger
            // download progress at 1.
            double percentage = (progress * 100);
            // Truncated to a whole percent, so 0.999 shows 99%.
            progressText.text = GetProgressText((int)percentage);
            slider.fillAmount = progress;
        }
        string GetProgressText(int progress)
        {
            // Arabic puts the number first, giving "50% ..." and then the text; other languages
            // give the text, "... ", then "50%".
            return LanguageManager.Instance.CurrentLanguage == Language.Arabic ?
                              string.Format("{0}%", progress) + string.Format(" ...{0}", GetTranslatedText) :
                              GetTranslatedText + "... " + progress + "%";
        }
        string GetTranslatedText { get { return LanguageManager.Instance.GetTranslatedWord("Preparing resources"); } }
    }
}
