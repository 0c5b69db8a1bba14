/*
 * Shows the time reported by TimerManager.OnUpdateTime as minutes and seconds, each padded to at
 * least two digits, so 3 and 7 appear as 03:07.
 */
using InPlay;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
	public class Timer : MonoBehaviour
	{
		private Text timerText;

		private void Start()
		{
			timerText = GetComponent<Text>();
		}

		private void OnEnable()
		{
			TimerManager.OnUpdateTime += OnUpdateTime;
		}

		private void OnDisable()
		{
			TimerManager.OnUpdateTime -= OnUpdateTime;
		}

		private void OnUpdateTime(int minute, int second)
		{
			timerText.text = string.Format("{0}:{1}", minute.ToString("#,#00"), second.ToString("#,#00"));
		}
	}
}
