/*
 * A chapter button on the chapter screen that shows its stage's translated name and a lock image
 * taken from the stage profile. A press raises the static OnClick and OnSelectItem events with its
 * stage and whether that stage is open. Every enabled instance listens to OnSelectItem, so a press
 * on an open chapter lights only the board of the matching instance. Start selects the First stage
 * by default, and a profile reset reruns SetUp.
 */
using Manager;
using Profile;
using StageNS.Enum;
using StageNS.Models;
using Support.Language;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChapterUI : MonoBehaviour, IPointerDownHandler, IEventSystemHandler
{
	public delegate void PressedChapter(StageEnum Chapter, bool IsOpen);

	[SerializeField]
	private StageEnum stageEnum;

	[Header("UI Component")]
	[SerializeField]
	private Image lockImage;

	[SerializeField]
	private Text stageName;

	[Header("Board")]
	[SerializeField]
	private Image SelectedImage;

	private StageDataModel stageModel;

	private StageEnum CurrentStage;

	public static event PressedChapter OnClick;

	public static event PressedChapter OnSelectItem;

	private void Start()
	{
		// Start runs after OnEnable, so this instance's SetImageButton is already subscribed when
		// the default selection is raised.
		SelectDefault();
		SetUp();
	}

	private void SetUp()
	{
		StageProfileModel stageProfile = GameManager.Instance.Profile.Stage.GetStageProfile((int)stageEnum);
		stageName.text = GetStageName;
		// The lock image shows only while the stage profile is not open.
		lockImage.enabled = !stageProfile.Open;
	}

	private void SetImageButton(StageEnum id, bool Open)
	{
		// A locked chapter leaves every board as it was.
		if (Open)
		{
			SelectedImage.enabled = stageEnum == id;
		}
	}

	private void SelectDefault()
	{
		CurrentStage = StageEnum.First;
		if (CurrentStage == StageEnum.First)
		{
			OnSelectItem(CurrentStage, true);
		}
	}

	private string GetStageName
	{
		get
		{
			return LanguageManager.Instance.GetTranslatedWord(GameManager.Instance.Profile.Stage.Data.GetStageDataModel((int)stageEnum).Name);
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		StageProfileModel stageProfile = GameManager.Instance.Profile.Stage.GetStageProfile((int)stageEnum);
		if (OnClick != null)
		{
			OnClick(stageEnum, stageProfile.Open);
			OnSelectItem(stageEnum, stageProfile.Open);
		}
	}

	private void OnEnable()
	{
		ProfileDatabase.OnResetProfile += SetUp;
		OnSelectItem += SetImageButton;
	}

	private void OnDisable()
	{
		ProfileDatabase.OnResetProfile -= SetUp;
		OnSelectItem -= SetImageButton;
	}
}
