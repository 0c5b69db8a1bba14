/*
 * Shows one map stage tile: its sprite, its translated name, and a lock overlay taken from the
 * player's stage profile. SetUp runs in Start and again each time the profile is reset, while the
 * tile is enabled.
 */
using StageNS.Enum;
using StageNS.Models;
using Support.Language;
using Profile;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Maps.Stage
{
    public class StageUI : MonoBehaviour
    {
        [SerializeField] private StageEnum stage;

        [SerializeField] private StageUIImage stageUIImage;

        [Header("UI Component")]
        [SerializeField] private Image background;

        [SerializeField] private Image lockImage;

        [SerializeField] private Text stageName;


        private StageDataModel stageModel;

        private void Start()
        {
            SetUp();
        }

        private void SetUp()
        {

            var stageProfile = Manager.GameManager.Instance.Profile.Stage.GetStageProfile((int) stage);

            background.sprite = stageUIImage.GetStageImage(stage);

            stageName.text = GetStageName;

            // The lock overlay shows whenever the profile marks the stage as not open.
            lockImage.enabled = !stageProfile.Open;
        }

        private string GetStageName
        {
            get
            {
                return LanguageManager.Instance.GetTranslatedWord(
                    Manager.GameManager.Instance.Profile.Stage.Data.GetStageDataModel((int) stage).Name
                );
            }
        }


        private void OnEnable()
        {
            // Reruns SetUp on profile reset, so the lock state and name reflect the reset data.
            ProfileDatabase.OnResetProfile += SetUp;
        }

        private void OnDisable()
        {
            ProfileDatabase.OnResetProfile -= SetUp;
        }
    }
}
