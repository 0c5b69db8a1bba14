/*
 * Holds a message panel and its text; ShowMessage turns the panel on and sets the text, and
 * nothing here hides the panel again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
	public class MessageUIBase : MonoBehaviour
	{
		[SerializeField]
		private Text textMessage;

		[SerializeField]
		private GameObject panelMessage;

		private void ShowMessage(string message)
		{
			panelMessage.SetActive(true);
			textMessage.text = message;
		}
	}
}
