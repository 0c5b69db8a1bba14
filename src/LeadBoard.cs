/*
 * Shows the best time for one fixed level, labelled with the translated word for Level and the
 * level number. It starts on the First stage and then follows ChapterUI.OnClick: an open chapter
 * switches the stage shown, and a locked one shows the current stage again.
 */
using Manager;
using StageNS.Enum;
using Support.Language;
using UnityEngine;
using UnityEngine.UI;
using LevelBoardEnum = StageNS.Enum.LevelEnum;

public class LeadBoard : MonoBehaviour
{
	[SerializeField]
	private LevelBoardEnum LevelEnum;

	[SerializeField]
	private Text LevelText;

	[SerializeField]
	private Text BestTimerText;

	private float bestTime;

	private StageEnum currentStage;

	private string LevelWord
	{
		get
		{
			return LanguageManager.Instance.GetTranslatedWord("Level");
		}
	}

	private void Start()
	{
		LevelText.text = string.Format("{0} {1}", LevelWord, (int)LevelEnum);
		SelectDefaultItem();
		ShowItem(currentStage, (int)LevelEnum);
	}

	/// <summary>
	/// Splits the seconds into minutes by repeated subtraction, so 135 becomes 2 minutes and 15
	/// seconds, shown as 02:15.
	/// </summary>
	private void OnShowTimes(int second)
	{
		int minute = 0;
		while (second >= 60)
		{
			second -= 60;
			minute++;
		}
		BestTimerText.text = string.Format("{0}:{1}", minute.ToString("#,#00"), second.ToString("#,#00"));
	}

	private void ShowItem(StageEnum Stage, int Level)
	{
		currentStage = Stage;
		bestTime = GameManager.Instance.Profile.Stage.GetLevelProfile((int)Stage, Level).Time;
		// The cast truncates, so a stored time under one second counts as none and shows question
		// marks.
		if ((int)bestTime != 0)
		{
			OnShowTimes((int)bestTime);
		}
		else
		{
			BestTimerText.text = " ???? ";
		}
	}

	private void SelectDefaultItem()
	{
		currentStage = StageEnum.First;
	}

	private void setListLevel(StageEnum Episode, bool IsOpen)
	{
		if (!IsOpen)
		{
			Episode = currentStage;
		}
		ShowItem(Episode, (int)LevelEnum);
	}

	private void OnEnable()
	{
		ChapterUI.OnClick += setListLevel;
	}

	private void OnDisable()
	{
		ChapterUI.OnClick -= setListLevel;
	}
}
