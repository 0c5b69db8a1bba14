/*
 * Invokes the static OnPauseClick delegate when clicked, if any handler is attached.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.HUD
{
	public class PauseBtn : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
	{
		public delegate void PauseClick();

		public static PauseClick OnPauseClick;

		public void OnPointerClick(PointerEventData eventData)
		{
			if (OnPauseClick != null)
			{
				OnPauseClick();
			}
		}
	}
}
