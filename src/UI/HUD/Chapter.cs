/*
 * Shows the current stage and level numbers from LevelBuilder. They are read once in Start, so
 * later changes are not shown while this object lives.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
    public class Chapter : MonoBehaviour
    {
        [SerializeField]
        Text stage;

        [SerializeField]
        Text level;

        int currentLevel;

        int currentStage;
        

        void Start()
        {

            Init();
            SetUp();
        }

        void Init()
        {
            currentLevel = StageNS.Manager.LevelBuilder.Instance.CurrentLevel;
            currentStage = StageNS.Manager.LevelBuilder.Instance.CurrentStage;
        }

        void SetUp()
        {
            stage.text = currentStage.ToString();
            level.text = currentLevel.ToString();
        }

    }
}
