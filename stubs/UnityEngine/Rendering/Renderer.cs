// Stand-in for Unity's Renderer, SpriteRenderer, LineRenderer and TrailRenderer: they keep their values; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		[SerializeField] bool m_Enabled = true;
		[SerializeField] string m_SortingLayerName = "Default";
		[SerializeField] int m_SortingOrder;
		[SerializeField] Material m_Material;

		public bool enabled { get => m_Enabled; set => m_Enabled = value; }
		public string sortingLayerName { get => m_SortingLayerName; set => m_SortingLayerName = value; }
		public int sortingOrder { get => m_SortingOrder; set => m_SortingOrder = value; }
		public Material material => m_Material ?? (m_Material = new Material());
		/// <summary>
		/// A zero-size box at the transform's position; Unity's bounds enclose what is drawn, so
		/// LineRenderer and TrailRenderer report no extent here.
		/// </summary>
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}

	public class SpriteRenderer : Renderer
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] Color m_Color = Color.white;

		public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
		public Color color { get => m_Color; set => m_Color = value; }
		public override Bounds bounds
		{
			get
			{
				if (m_Sprite == null) return base.bounds;
				Bounds local = m_Sprite.bounds, b = new Bounds(transform.TransformPoint(local.min), Vector3.zero);
				b.Encapsulate(transform.TransformPoint(local.max));
				b.Encapsulate(transform.TransformPoint(new Vector3(local.min.x, local.max.y, 0)));
				b.Encapsulate(transform.TransformPoint(new Vector3(local.max.x, local.min.y, 0)));
				return b;
			}
		}
	}

	public class LineRenderer : Renderer
	{
		[SerializeField] Vector3[] m_Positions = { Vector3.zero, new Vector3(0, 0, 1) };

		public void SetPositions(Vector3[] positions) { m_Positions = (Vector3[])positions.Clone(); }
	}

	public class TrailRenderer : Renderer
	{
		public float startWidth = 1f, endWidth = 1f, time = 5f;
	}
}
