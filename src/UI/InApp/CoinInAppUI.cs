/*
 * At Start, labels a coin store item with its coin amount and the translated word for Coins, and
 * with its price after a dollar sign, all looked up by product.
 */
using Support.Language;
using Utility;
using UnityEngine;
using UnityEngine.UI;
using InApp;

namespace UI.InApp
{
	public class CoinInAppUI : MonoBehaviour
	{
		[SerializeField]
		private ProductEnum product;

		[SerializeField]
		private Text totalCoin;

		[SerializeField]
		private Text price;

		private void Start()
		{
			totalCoin.text = string.Format("{0} {1}", TotalCoin, CoinsText);
			price.text = string.Format("${0}", InAppPrice.GetPrice(product));
		}

		private string TotalCoin
		{
			get
			{
				// The "#,#" format shows 1500 as 1,500 and shows zero as an empty string.
				return InAppHelper.GetTotalCoin(product).ToString("#,#");
			}
		}

		private string CoinsText
		{
			get
			{
				return LanguageManager.Instance.GetTranslatedWord("Coins");
			}
		}
	}
}
