// Stand-in for Unity's UI graphics (Graphic, Text, Image): they keep their values; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine
{
	/// <summary>
	/// Only two of Unity's nine anchors exist here, with Unity's values.
	/// </summary>
	public enum TextAnchor { UpperLeft = 0, UpperRight = 2 }
}

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		[SerializeField] Color m_Color = Color.white;

		public virtual Color color { get => m_Color; set => m_Color = value; }
	}

	public class Text : Graphic
	{
		[SerializeField] string m_Text = "";
		[SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;

		public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
		public TextAnchor alignment { get => m_Alignment; set => m_Alignment = value; }
	}

	public class Image : Graphic
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_FillAmount = 1f;

		public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
		public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
	}
}
