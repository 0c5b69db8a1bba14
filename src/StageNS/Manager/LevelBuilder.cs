/*
 * Holds the selected stage and level across scene loads as a single persistent instance. The level
 * UI sets the selection through an event. When the scene manager asks for the next level,
 * SetToNextLevel moves to the next level in the stage, rolls over to the next stage, or, after the
 * last level of the last stage, raises OnLoadMapsRequest instead. Stage and level limits come from
 * the game manager's profile, which must be ready before a next-level request fires.
 */
using UnityEngine;
using General.Model;
using Utility;
using StageNS.Models;

namespace StageNS.Manager
{
    public class LevelBuilder: MonoBehaviour 
    {
        public delegate void LevelBuilderDelgate();
        public delegate void SwitchAutoAimDelegate(bool autoAim);

        public static event LevelBuilderDelgate OnLoadMapsRequest;
        public static event LevelBuilderDelgate OnRestartLevelRequest;
        public static event SwitchAutoAimDelegate OnSwithAutoAim;

        private static LevelBuilder _instance = null;

        [SerializeField]
        bool testEnemy = false;

        public bool IsTestEnemy
        {
            get { return testEnemy; }
        }

        [SerializeField]
        Enum.StageEnum stage = Enum.StageEnum.First;
        [SerializeField]
        Enum.LevelEnum level = Enum.LevelEnum.One;


        public int CurrentStage
        {
            get { return (int)stage; }
        }

        public int CurrentLevel
        {
            get { return (int)level; }
        }

        public static LevelBuilder Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Subscriptions exist only while the builder is enabled, so a disabled builder ignores
        /// level selection and next-level requests.
        /// </summary>
        void OnEnable()
        {
            global::Manager.SceneManagerFU.OnLoadNextLevel += SetToNextLevel;

            UI.Maps.Level.LevelUI.OnSetLevelToPlay += SetLevel;
        }

        void OnDisable()
        {
            global::Manager.SceneManagerFU.OnLoadNextLevel -= SetToNextLevel;

            UI.Maps.Level.LevelUI.OnSetLevelToPlay -= SetLevel;
        }

        void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
            else if (_instance != this)
            {
                Destroy(gameObject);
            }
            DontDestroyOnLoad(gameObject);
        }

        void SetLevel(int stage, int level)
        {
            // The ints are cast to the enums with no range check.
            this.stage = (Enum.StageEnum)stage;
            this.level = (Enum.LevelEnum)level;
        }

        void SetToNextLevel()
        { 
            int nextStage = CurrentStage;
            int nextLevel = CurrentLevel;

            if (IsLastStage && IsLastLevel)
            {
                if (OnLoadMapsRequest != null)
                {
                    OnLoadMapsRequest();
                }
                
                return;
            }
            // For example, on stage 1 level 3, where level 3 is the last level but stage 1 is not
            // the last stage, the selection becomes stage 2 level 1.
            if(IsLastLevel)
            {
                nextStage++;
                nextLevel = 1;
            }
            else
            {
                nextLevel++;
            }

            SetLevel(nextStage, nextLevel);

            // The new selection is stored before this event fires, so listeners that read
            // CurrentStage and CurrentLevel see the next level.
            if (OnRestartLevelRequest != null)
            {
                OnRestartLevelRequest();
            }
        }

        bool IsLastStage
        {
            get { return global::Manager.GameManager.Instance.Profile.Stage.IsLastStage(CurrentStage);}
        }

        bool IsLastLevel
        {
            get { return global::Manager.GameManager.Instance.Profile.Stage.IsLastLevel(CurrentStage, CurrentLevel); }
        }
    }
}
