/*
 * Scrolls a background material's texture horizontally to follow a scroll content transform. Start
 * records the content's starting position, taken in viewport space and negated. Each
 * OnValueChanged call sets the texture offset x to how far that value has moved since then and
 * keeps y at zero. OnUpdatedContentPos is raised before every position read.
 */
using UnityEngine;

namespace UI.Maps
{
	public class BackgroundScroll : MonoBehaviour
	{
		public delegate void UpdatedContentPos();

		[SerializeField]
		private Transform scrollTrans;

		private Renderer background;

		private Vector2 defaultPosition;

		private int currentStagePos;

		public static event UpdatedContentPos OnUpdatedContentPos;

		private void Start()
		{
			background = GetComponent<Renderer>();
			defaultPosition = GetNewScrollPosition();
		}

		private Vector2 GetViewPortPoint(Vector2 screenSpacePosition)
		{
			return Camera.main.ScreenToViewportPoint(screenSpacePosition);
		}

		public void OnValueChanged()
		{
			Vector2 newScrollPosition = GetNewScrollPosition();
			// If the content's viewport x moves from 0.5 to 0.3, the negated values are -0.5 and
			// -0.3, so the offset becomes 0.2.
			float x = newScrollPosition.x - defaultPosition.x;
			background.material.mainTextureOffset = new Vector2(x, Vector2.zero.y);
		}

		private Vector2 GetNewScrollPosition()
		{
			UpdateContentPos();
			Vector2 position = scrollTrans.position;
			position = GetViewPortPoint(position);
			return -position;
		}

		private void UpdateContentPos()
		{
			if (!object.ReferenceEquals(OnUpdatedContentPos, null))
			{
				OnUpdatedContentPos();
			}
		}
	}
}
