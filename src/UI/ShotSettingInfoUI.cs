/*
 * Labels the current shot mode with a background sprite and the literal text Auto or Manual. It
 * starts from AutoShotFeatureManager's IsAutoShot in Start and follows each OnSwith report after
 * that.
 */
using InPlay.Manager;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class ShotSettingInfoUI : MonoBehaviour
    {
        [SerializeField] private Sprite autoBackground;
        [SerializeField] private Sprite manualBackground;

        private Text text;
        private Image image;

        void Start()
        {
            // The Text is the first one found on this object or its children.
            text = GetComponentInChildren<Text>();
            image = GetComponent<Image>();

            Setup(AutoShotFeatureManager.Instance.IsAutoShot);
        }

        private void OnEnable()
        {
            AutoShotFeatureManager.OnSwith += Setup;
        }

        private void OnDisable()
        {
            AutoShotFeatureManager.OnSwith -= Setup;
        }

        private void Setup(bool auto)
        {
            image.sprite = (auto) ? autoBackground : manualBackground;
            text.text = (auto) ? "Auto" : "Manual";
        }
    }
}
