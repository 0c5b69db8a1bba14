/*
 * A map button for one stage and level. It reads the level profile, shows either the locked or the
 * unlocked object set, and writes the level id into every number text. It turns the lighting on
 * only for an open level that matches both the recently unlocked stage and level. A click plays
 * the unlocked or locked clip; a locked level plays a shake animation, and an open one raises
 * OnSetLevelToPlay and then OnLoadGamePlay. A profile reset runs the setup again.
 */
using Profile;
using Sound.SoundFactory;
using Manager;
using UnityEngine;
using UnityEngine.UI;
using StageNS.Models;
using StageNS.Enum;

namespace UI.Maps.Level
{
	public class LevelUI : MonoBehaviour
	{
		public delegate void LoadGamePlayDelegate();

		public delegate void SetLevelToPlayDelegate(int stageId, int levelId);

		[SerializeField]
		private StageEnum stage;

		[SerializeField]
		private LevelEnum level;

		[Header("UI Component")]
		[SerializeField]
		private GameObject lighting;

		[SerializeField]
		private GameObject[] Locked;

		[SerializeField]
		private GameObject[] UnLocked;

		[SerializeField]
		private Text[] levelNumber;

		[SerializeField]
		private Animator animator;

		[Header("Sound")]
		[SerializeField]
		private AudioClip unlockedClip;

		[SerializeField]
		private AudioClip lockedClip;

		private LevelProfileModel LevelModel;

		private LevelAnimEnum currentAnim;

		public static event SetLevelToPlayDelegate OnSetLevelToPlay;

		public static event LoadGamePlayDelegate OnLoadGamePlay;

		private bool UnlockedLevelRecently
		{
			get
			{
				// All three conditions must hold: with recent stage 2 and recent level 5, only the
				// open button for stage 2 whose profile id is 5 lights up.
				return GetRecentlyUnlockedLevel && LevelModel.Open && GetRecentlyUnlockedStage;
			}
		}

		private int RecentylyUnlockedStageId
		{
			get
			{
				return GameManager.Instance.Profile.Stage.RecentlyUnlockedStage;
			}
		}

		private int RecentlyUnlockedLevelId
		{
			get
			{
				return GameManager.Instance.Profile.Stage.RecentlyUnlockedLevel;
			}
		}

		private bool GetRecentlyUnlockedStage
		{
			get
			{
				return RecentylyUnlockedStageId == (int)stage;
			}
		}

		private bool GetRecentlyUnlockedLevel
		{
			get
			{
				// This compares with the profile's Id, not with the serialized level enum.
				return RecentlyUnlockedLevelId == LevelModel.Id;
			}
		}

		private void Start()
		{
			Setup();
		}

		private void Setup()
		{
			// InitData has to run first, because both later steps read LevelModel.
			InitData();
			SetActiveObjects();
			SetUpLevelName();
		}

		private void InitData()
		{
			LevelModel = GameManager.Instance.Profile.Stage.GetLevelProfile((int)stage, (int)level);
			currentAnim = LevelAnimEnum.Idle;
		}

		private void SetUpLevelName()
		{
			for (int i = 0; i < levelNumber.Length; i++)
			{
				// Every text gets the same profile id, not the value of the serialized level enum.
				levelNumber[i].text = LevelModel.Id.ToString();
			}
		}

		private void SetActiveObjects()
		{
			for (int i = 0; i < Locked.Length; i++)
			{
				Locked[i].SetActive(!LevelModel.Open);
			}
			for (int j = 0; j < UnLocked.Length; j++)
			{
				UnLocked[j].SetActive(LevelModel.Open);
			}
			lighting.SetActive(UnlockedLevelRecently);
		}

		private AudioClip GetClip()
		{
			if (LevelModel.Open)
			{
				return unlockedClip;
			}
			return lockedClip;
		}

		public void OnPointerClick()
		{
			// The clip follows the open state, so a locked level still plays a sound when clicked.
			SFXAudioFactory.PlayWithAutoDestroy(GetClip(), null);
			SetCurrentAnim();
			if (LevelModel.Open)
			{
				PlayLevel();
			}
		}

		private void SetCurrentAnim()
		{
			if (!LevelModel.Open)
			{
				currentAnim = LevelAnimEnum.Shake;
				// The animator's status integer takes the Shake enum value, and only a locked
				// level sets it.
				animator.SetInteger("status", (int)currentAnim);
			}
		}

		private void PlayLevel()
		{
			if (!object.ReferenceEquals(OnSetLevelToPlay, null))
			{
				// The stage and level to play are announced before the load request is raised.
				OnSetLevelToPlay((int)stage, (int)level);
			}
			if (!object.ReferenceEquals(OnLoadGamePlay, null))
			{
				OnLoadGamePlay();
			}
		}

		private void OnEnable()
		{
			ProfileDatabase.OnResetProfile += Setup;
		}

		private void OnDisable()
		{
			ProfileDatabase.OnResetProfile -= Setup;
		}
	}
}
