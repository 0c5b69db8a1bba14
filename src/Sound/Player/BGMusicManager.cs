/*
 * Plays background music that switches between a menu clip and a per-stage gameplay clip. The
 * first instance becomes the static Instance and survives scene loads, while later copies destroy
 * their game objects. Start launches a coroutine that waits for SoundManager.Instance, creates the
 * audio source through the factory, and plays the clip for the state implied by the current scene
 * index. After that, scene state events map Home, Maps, Shop and ZombieList to the menu state and
 * every other state to gameplay. A ready level picks the gameplay clip by its stage id.
 */
using UnityEngine;
using System.Collections;
using Manager;
using Sound.SourceComposer;
using Sound.SoundFactory;
using InPlay.Manager;

namespace Sound.Player
{
    public class BGMusicManager : MonoBehaviour
    {
        #region Public Variables

        #endregion Public Variables

        #region Private Variables

        [SerializeField]
        private AudioClip menuBgMusicClip;

        [SerializeField]
        private AudioClip[] GamePlayClips;

        private AudioClip CurrentGamePlayClip;


        /// <summary>
        /// Music-selection state. A change to the same state is ignored, so the playing clip does
        /// not restart.
        /// </summary>
        private FakeState currentState;

        private IAudioSource audioSource;

        private AudioFactoryBase factory;

        private static BGMusicManager player;

        #endregion Private Variables

        #region Constructors

        public BGMusicManager()
        {
        }


        #endregion Constructors

        #region Public Properties

        public static BGMusicManager Instance { get { return player; } }

        #endregion Public Properties

        #region Protected Properties

        #endregion Protected Properties

        #region Public Methods
        #endregion Public Methods

        #region Protected Methods


        private void OnEnable()
        {
            SceneManagerFU.OnChangeSceneState += OnChangeSceneState;
            LevelManager.OnLevelReady += ChangeSound;

        }

        private void OnDisable()
        {
            SceneManagerFU.OnChangeSceneState -= OnChangeSceneState;
            LevelManager.OnLevelReady -= ChangeSound;
        }

        /// <summary>
        /// Stage ids start at 1, so stage 1 picks GamePlayClips[0]. The clip plays at once and is
        /// kept for later switches to the gameplay state.
        /// </summary>
        private void ChangeSound(ILevelService levelService)
        {
            int index = levelService.CurrentStageId-1;

            CurrentGamePlayClip = GamePlayClips[index];
            SetUp(CurrentGamePlayClip);
        }
        
        private void Awake()
        {
            ManagePlayer();
            factory = new BGMusicAudioFactory();
        }

        private void ManagePlayer()
        {
            //Jika instance dia tidak null berarti ada lagi player selain dia yg abstrak. Jika ini terjadi, Musik yg diputar akan double.
            if (player == null)
            {
                player = this;
            }
            else
            {
                //Destroys the gameobject of this Player. So, this player (who has null value) will not have any audio source.
                //So he won't create any music at all.
                Destroy(gameObject);
            }

            DontDestroyOnLoad(this);
        }

        /// <summary>
        /// Polls once per frame until SoundManager.Instance is set, and only then creates the audio
        /// source and plays the first clip.
        /// </summary>
        private IEnumerator Initialize()
        {
            while (SoundManager.Instance == null)
            {
                yield return null;
            }

            audioSource = factory.CreateAudioSource("Background Music", transform);
            currentState = GetFirstState();

            SetUp(GetClip(currentState));
        }

        /// <summary>
        /// A scene index of at most 4 counts as a menu scene; any higher index starts in the
        /// gameplay state.
        /// </summary>
        private FakeState GetFirstState()
        {
            int sceneIndex = SceneManagerFU.Instance.CurrentSceneIndex;
            if(sceneIndex<=4)
            {
                return FakeState.scene;
            }

            return FakeState.gamePlay;
        }

        private void OnChangeSceneState(SceneState state)
        {
            if (state == SceneState.Home || state == SceneState.Maps || state == SceneState.Shop || state == SceneState.ZombieList)
            {
                OnChangeState(FakeState.scene);
            }
            else
            {
                OnChangeState(FakeState.gamePlay);
            }
        }



        private void OnChangeState(FakeState state)
        {
            if (state == currentState)
            {
                return;
            }

            currentState = state;
            SetUp(GetClip(state));
        }

        private void SetUp(AudioClip clip)
        {
            audioSource.SetClip(clip);
            audioSource.AudioPlayer.Play();
        }

        /// <summary>
        /// Gameplay uses the clip last chosen by ChangeSound, and the menu state uses
        /// menuBgMusicClip.
        /// </summary>
        private AudioClip GetClip(FakeState state)
        {
            return (state == FakeState.gamePlay) ? CurrentGamePlayClip : menuBgMusicClip;
        }

        private void Start()
        {
            StartCoroutine(Initialize());

        }


        #endregion Protected Methods

        #region Private Methods
        #endregion Private Methods
    }
}
