using System;
using System.Collections;
using InPlay.Events.Game;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
	/// <summary>
	/// Fill bar that animates toward a target fraction in ten equal steps, one per frame.
	/// </summary>
	public class ProgressBar : MonoBehaviour, IProgressBar, IContinuePlaying
	{
		private Image progressImg;

		private float totalValue;

		private float newValue;

		private float currentValue;

		private const float speed = 10f;

		private void Awake()
		{
			progressImg = GetComponent<Image>();
		}

		public void ResetImage(float total, float current)
		{
			totalValue = total;
			newValue = current / totalValue;
			currentValue = current / totalValue;
			progressImg.fillAmount = currentValue;
			// Registers for continue-playing so that resuming stops any running fill animation.
			GameRelay.Instance.Register(this);
		}

		public void UpdateImage(float current)
		{
			float target = current / totalValue;
			// Step is one tenth of the gap from the shown fill; example: from 0.8 to 0.3 moves 0.05 per frame.
			float step = Math.Abs(currentValue - target) / 10f;
			// A fill still moving toward an earlier value stops and heads from where it is to the new one.
			StopAllCoroutines();
			if (currentValue > target)
			{
				newValue = target;
				StartCoroutine(DecreaseFillAmout(newValue, step));
			}
			else
			{
				newValue = target;
				StartCoroutine(IncreaseFillAmount(newValue, step));
			}
		}

		private IEnumerator IncreaseFillAmount(float limit, float average)
		{
			while (currentValue < limit)
			{
				currentValue += average;
				progressImg.fillAmount = currentValue;
				yield return null;
			}
		}

		private IEnumerator DecreaseFillAmout(float limit, float average)
		{
			while (currentValue > limit && currentValue > 0f)
			{
				currentValue -= average;
				progressImg.fillAmount = currentValue;
				yield return null;
			}
		}

		public void OnContinuePlaying()
		{
			StopAllCoroutines();
		}
	}
}
