// Stand-in for Unity's UI controls (Selectable, Button, Slider, InputField, ScrollRect) and RectTransformUtility; nothing is drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
	{
		[SerializeField] bool m_Interactable = true;

		/// <summary>
		/// Unity's version also returns false while a parent CanvasGroup blocks interaction; this
		/// stub reads only the flag.
		/// </summary>
		public virtual bool IsInteractable() => m_Interactable;

		public virtual void OnPointerDown(PointerEventData eventData) { }
		public virtual void OnPointerUp(PointerEventData eventData) { }
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }

		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable()) m_OnClick.Invoke();
		}
	}

	public class Slider : Selectable
	{
		[SerializeField] float m_Value;

		public virtual float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
	}

	public class InputField : Selectable
	{
		[SerializeField] string m_Text = "";

		public string text { get => m_Text; set => m_Text = value ?? ""; }
	}

	public class ScrollRect : UIBehaviour
	{
		[SerializeField] RectTransform m_Content;
		[SerializeField] Vector2 m_Position = new Vector2(0f, 1f);

		public RectTransform content { get => m_Content; set => m_Content = value; }
		/// <summary>
		/// Unity works this out from the content's bounds and moves the content when it is set;
		/// this stub only stores the pair.
		/// </summary>
		public Vector2 normalizedPosition { get => m_Position; set => m_Position = value; }
		public float horizontalNormalizedPosition { get => m_Position.x; set => normalizedPosition = new Vector2(value, m_Position.y); }
		public float verticalNormalizedPosition { get => m_Position.y; set => normalizedPosition = new Vector2(m_Position.x, value); }
	}
}

namespace UnityEngine
{
	public static class RectTransformUtility
	{
		// For a screen-space overlay canvas world units are screen pixels (cam is then null): the point is tested in the rect's local space.
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) => RectangleContainsScreenPoint(rect, screenPoint, null);
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector3 world = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z));
			Vector3 local = rect.InverseTransformPoint(world);
			Rect r = rect.rect;
			return local.x >= r.xMin && local.x <= r.xMax && local.y >= r.yMin && local.y <= r.yMax;
		}
	}
}
