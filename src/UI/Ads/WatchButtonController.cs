/*
 * Drives the panel for a double-coin ad. On enable, it shows the watch button only if that
 * placement is ready and resets the nail and reward. When the video reports it has finished, the
 * button and nail are hidden and the reward is shown.
 */
using Ads;
using UnityEngine;

namespace UI.Ads
{
    public class WatchButtonController : MonoBehaviour
    {
        [SerializeField] GameObject watchButton;
        [SerializeField] GameObject nail;
        [SerializeField] GameObject reward;

        private void OnEnable()
        {
            SetupWatchButton();
            // The handler is removed again in OnDisable, so a hidden panel ignores finished
            // videos.
            DoubleCoinVideo.OnFinished += OnSuccessToWatch;
        }

        private void OnDisable()
        {
            DoubleCoinVideo.OnFinished -= OnSuccessToWatch;
        }


        void OnSuccessToWatch()
        {
            watchButton.SetActive(false);
            nail.SetActive(false);
            reward.SetActive(true);
        }

        void SetupWatchButton()
        {
            watchButton.SetActive(UnityAdsManager.Instance.IsReady(Placement.DoubleCoin));
            nail.SetActive(true);
            reward.SetActive(false);
        }
    }
}
