/*
 * Sets an item stat's fill amount and shows the stat's name after translating it through
 * LanguageManager.
 */
using Support.Language;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
	public class ItemStatsUI : MonoBehaviour
	{
		[SerializeField]
		private Image image;

		[SerializeField]
		private Text name;

		public void SetFilledAmount(float filledAmount)
		{
			image.fillAmount = filledAmount;
		}

		public void SetName(string name)
		{
			// this. picks the Text field rather than the string parameter of the same name.
			this.name.text = LanguageManager.Instance.GetTranslatedWord(name);
		}
	}
}
