using UnityEngine;
using UnityEngine.SceneManagement;
using UI.ButtonNS;
using UI.Maps.Level;
using StageNS.Manager;
using Support.Energy;

namespace Manager
{
	// Scene navigation: buttons, the level chosen on the maps and the next-level flow ask for a scene; the
	// profile is saved (OnLoadScene) and UI.LoadingScreen loads it (OnChangeSceneState). A level needs energy,
	// else OnLoadLevelFail.
	public class SceneManagerFU : MonoBehaviour
	{
		public delegate void SceneDelegate();
		public delegate void SceneStateDelegate(SceneState state);

		public static event SceneDelegate OnLoadScene;
		public static event SceneStateDelegate OnChangeSceneState;
		public static event SceneDelegate OnLoadLevelFail;
		public static event SceneDelegate OnLoadNextLevel;

		public static SceneManagerFU Instance { get; private set; }

		public int CurrentSceneIndex
		{
			get { return SceneManager.GetActiveScene().buildIndex; }
		}

		void Awake()
		{
			if (Instance == null)
			{
				Instance = this;
			}
			else if (Instance != this)
			{
				Destroy(gameObject);
			}
			DontDestroyOnLoad(gameObject);
		}

		void OnEnable()
		{
			ButtonHandler.OnClick += OnClick;
			LevelUI.OnLoadGamePlay += LoadLevel;
			LevelBuilder.OnRestartLevelRequest += LoadLevel;
			LevelBuilder.OnLoadMapsRequest += LoadMaps;
		}

		void OnDisable()
		{
			ButtonHandler.OnClick -= OnClick;
			LevelUI.OnLoadGamePlay -= LoadLevel;
			LevelBuilder.OnRestartLevelRequest -= LoadLevel;
			LevelBuilder.OnLoadMapsRequest -= LoadMaps;
		}

		void OnClick(ButtonEnum type)
		{
			switch (type)
			{
				case ButtonEnum.ToHome:
					LoadScene(SceneState.Home);
					break;
				case ButtonEnum.ToMaps:
				case ButtonEnum.ToStages:
					LoadMaps();
					break;
				case ButtonEnum.ToShop:
					LoadScene(SceneState.Shop);
					break;
				case ButtonEnum.ToZombieList:
					LoadScene(SceneState.ZombieList);
					break;
				case ButtonEnum.ToGamePlay:
				case ButtonEnum.ToRestart:
					LoadLevel();
					break;
				case ButtonEnum.ToNextLevel:
					// LevelBuilder moves to the next level and asks for a restart, or for the maps after the last one;
					// with no energy it stays on this level.
					if (EnergyManagerProxy.Instance.GetTotalEnergy() <= 0)
					{
						LoadLevel();
					}
					else if (OnLoadNextLevel != null)
					{
						OnLoadNextLevel();
					}
					break;
			}
		}

		void LoadMaps()
		{
			LoadScene(SceneState.Maps);
		}

		void LoadLevel()
		{
			if (EnergyManagerProxy.Instance.GetTotalEnergy() > 0)
			{
				LoadScene(SceneState.Level);
			}
			else if (OnLoadLevelFail != null)
			{
				OnLoadLevelFail();
			}
		}

		void LoadScene(SceneState state)
		{
			if (OnLoadScene != null)
			{
				OnLoadScene();
			}
			if (OnChangeSceneState != null)
			{
				OnChangeSceneState(state);
			}
		}
	}
}
