/*
 * Shows either the best-score or the statistic panel when a ScoreBtn reports a click and hides the
 * other; any other KindsBtnEnum value changes nothing.
 */
using UnityEngine;

public class ChoseMenu : MonoBehaviour
{
	[SerializeField]
	private GameObject BestScoreMenu;

	[SerializeField]
	private GameObject StatisticMenu;

	private void OnSelected(KindsBtnEnum selected)
	{
		if (selected == KindsBtnEnum.BestScore)
		{
			ActivedMenu(false, true);
		}
		else if (selected == KindsBtnEnum.Statistic)
		{
			ActivedMenu(true, false);
		}
	}

	/// <summary>
	/// The parameters are statistic then bestScore, the reverse of the field order.
	/// </summary>
	private void ActivedMenu(bool statistic, bool bestScore)
	{
		BestScoreMenu.SetActive(bestScore);
		StatisticMenu.SetActive(statistic);
	}

	private void OnEnable()
	{
		ScoreBtn.OnClicked += OnSelected;
	}

	private void OnDisable()
	{
		ScoreBtn.OnClicked -= OnSelected;
	}
}
