/*
 * A button that asks for the shot mode to be switched. A click raises the static
 * OnSwithShotSetting with no argument. Its sprite changes only when AutoShotFeatureManager reports
 * the new mode through OnSwith.
 */
using InPlay.Manager;
using UI.ButtonNS;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class ShotSettingUI : MyEventTrigger
    {
        public delegate void ShotSetting();

        public static event ShotSetting OnSwithShotSetting;

        [SerializeField] private Sprite enableImage;
        [SerializeField] private Sprite disableImage;

        private Image image;       

        protected override void Start()
        {
            base.Start();
            image = GetComponent<Image>();
            // The sprite starts from the manager's current mode rather than waiting for an OnSwith
            // report.
            OnSwitch(AutoShotFeatureManager.Instance.IsAutoShot);
        }
       

        protected void SwitchShotSetting()
        {
            if (!ReferenceEquals(OnSwithShotSetting, null)) OnSwithShotSetting();
        }

        public override void OnClikButton()
        {
            SwitchShotSetting();
        }

        private void OnEnable()
        {
            AutoShotFeatureManager.OnSwith += OnSwitch;
        }

        private void OnDisable()
        {
            AutoShotFeatureManager.OnSwith -= OnSwitch;
        }

        private void OnSwitch(bool enable)
        {
            image.sprite = (enable) ? enableImage : disableImage;
        }
    }
}
