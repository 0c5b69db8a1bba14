/*
 * At Start, labels a potion store item with its potion amount and the translated word for Potions,
 * and with its price after a dollar sign, all looked up by product.
 */
using Support.Language;
using Utility;
using UnityEngine;
using UnityEngine.UI;
using InApp;

namespace UI.InApp
{
	public class PotionInAppUI : MonoBehaviour
	{
		[SerializeField]
		private ProductEnum product;

		[SerializeField]
		private Text totalCoin;

		[SerializeField]
		private Text price;

		private void Start()
		{
			totalCoin.text = string.Format("{0} {1}", TotalPotion, PotionText);
			price.text = string.Format("${0}", InAppPrice.GetPrice(product));
		}

		private string TotalPotion
		{
			get
			{
				// The "#,#" format adds group separators and shows zero as an empty string.
				return InAppHelper.GetTotalPotion(product).ToString("#,#");
			}
		}

		private string PotionText
		{
			get
			{
				return LanguageManager.Instance.GetTranslatedWord("Potions");
			}
		}
	}
}
