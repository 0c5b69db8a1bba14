/*
 * Holds the saved profile of the level being played and whether that level was ever won or played.
 * Start reads it using the stage and level from LevelBuilder, so reads before Start see a null
 * profile and false flags. Awake keeps the first instance as the singleton and destroys the
 * GameObjects of later ones.
 */
using StageNS.Manager;
using StageNS.Models;
using UnityEngine;

namespace InPlay.Manager
{
    public class InPlayCenter : MonoBehaviour
    {
        public LevelProfileModel LevelProfile
        {
            get;
            private set;
        }

        void Start()
        {
            int stageID = LevelBuilder.Instance.CurrentStage;
            int levelID = LevelBuilder.Instance.CurrentLevel;
            LevelProfile = global::Manager.GameManager.Instance.Profile.Stage.GetLevelProfile(stageID, levelID);
            // The flags are bool copies taken in Start; later changes to the profile's Win or Play
            // don't reach them.
            HasEverWin = LevelProfile.Win;
            HasEverPlay = LevelProfile.Play;
        }

        public bool HasEverWin
        {
            get;
            private set;
        }
        public bool HasEverPlay
        {
            get;
            private set;
        }

        //singleton
        private static InPlayCenter instance_ = null;

        public static InPlayCenter Instance
        {
            get
            {
                return instance_;
            }
        }

        /// <summary>
        /// The first instance is kept; a later Awake destroys its own, newer object.
        /// </summary>
        void Awake()
        {
            if (instance_ == null)
            {
                instance_ = this;
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }
}
