/*
 * Shows win, loss and played counts, read once at Start from PlayerPrefs.
 */
using Utility;
using UnityEngine;
using UnityEngine.UI;

public class GetStatisticValue : MonoBehaviour
{
	[SerializeField]
	private Text GamePlay;

	[SerializeField]
	private Text GameWin;

	[SerializeField]
	private Text GameLost;

	private int gamePlay;

	private int gameWin;

	private int gameLost;

	private void Start()
	{
		gameWin = PlayerPrefs.GetInt(ItemNameHelper.GameWin);
		gameLost = PlayerPrefs.GetInt(ItemNameHelper.GameLost);
		// Played is not stored but summed, so 7 wins and 3 losses show 10; a missing key reads as
		// 0.
		gamePlay = gameWin + gameLost;
		SetText();
	}

	private void SetText()
	{
		GamePlay.text = gamePlay.ToString();
		GameWin.text = gameWin.ToString();
		GameLost.text = gameLost.ToString();
	}
}
