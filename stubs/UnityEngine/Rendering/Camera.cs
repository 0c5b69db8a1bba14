// Stand-in for Unity's Camera (looking along +z, orthographic or perspective screen mapping) and Screen (a 1920x1080 landscape phone).
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		[SerializeField] bool m_Orthographic;
		[SerializeField] float m_OrthographicSize = 5f, m_FieldOfView = 60f;

		public static Camera main
		{
			get
			{
				foreach (Camera c in FindObjectsOfType<Camera>()) if (c.enabled && c.CompareTag("MainCamera")) return c;
				return null;
			}
		}

		public bool orthographic { get => m_Orthographic; set => m_Orthographic = value; }
		public float orthographicSize { get => m_OrthographicSize; set => m_OrthographicSize = value; }
		public float aspect => (float)Screen.width / Screen.height;
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;

		// Half the visible height in world units at distance d in front of the camera.
		float HalfHeight(float d) => m_Orthographic ? m_OrthographicSize : d * (float)Math.Tan(m_FieldOfView * Mathf.Deg2Rad / 2f);

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			// The camera's rotation is ignored, so it always looks along +z; Unity maps points
			// through the camera's full transform.
			Vector3 c = transform.position; float h = HalfHeight(v.z);
			return new Vector3(c.x + (v.x - 0.5f) * 2f * h * aspect, c.y + (v.y - 0.5f) * 2f * h, c.z + v.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			Vector3 c = transform.position; float d = w.z - c.z, h = HalfHeight(d);
			return new Vector3((w.x - c.x) / (2f * h * aspect) + 0.5f, (w.y - c.y) / (2f * h) + 0.5f, d);
		}
		public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z);
		public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
		public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(ScreenToViewportPoint(s));
		public Vector3 WorldToScreenPoint(Vector3 w) => ViewportToScreenPoint(WorldToViewportPoint(w));
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here; Unity reports the real window or display size.
		/// </summary>
		internal static int w = 1920, h = 1080;
		static void ResetStatics() { w = 1920; h = 1080; }
		public static int width => w;
		public static int height => h;
	}
}
