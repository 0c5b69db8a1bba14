// Stand-in for Unity's 2D colliders (Collider2D, BoxCollider2D, CircleCollider2D, PolygonCollider2D): shapes in world space for Physics2D.
using System;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		[SerializeField] bool m_IsTrigger;
		[SerializeField] Vector2 m_Offset;

		public bool isTrigger { get => m_IsTrigger; set => m_IsTrigger = value; }
		public Vector2 offset { get => m_Offset; set => m_Offset = value; }
		public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();

		// The collider's outline in world space: a circle (c, r) or a polygon (poly).
		internal struct WorldShape { public Vector2 c; public float r; public Vector2[] poly; }
		internal virtual WorldShape Shape() => new WorldShape { c = World(Vector2.zero) };
		internal Vector2 World(Vector2 local) => transform.TransformPoint(new Vector3(local.x + m_Offset.x, local.y + m_Offset.y, 0));

		void FixedUpdate() { Physics2D.Step(); }
		void Update() { Physics2D.MouseStep(); }
	}

	public class BoxCollider2D : Collider2D
	{
		[SerializeField] Vector2 m_Size = Vector2.one;
		public Vector2 size { get => m_Size; set => m_Size = value; }
		internal override WorldShape Shape()
		{
			float x = m_Size.x / 2, y = m_Size.y / 2;
			return new WorldShape { poly = new[] { World(new Vector2(-x, -y)), World(new Vector2(x, -y)), World(new Vector2(x, y)), World(new Vector2(-x, y)) } };
		}
	}

	public class CircleCollider2D : Collider2D
	{
		[SerializeField] float m_Radius = 0.5f;
		public float radius { get => m_Radius; set => m_Radius = value; }
		internal override WorldShape Shape()
		{
			Vector3 s = transform.lossyScale;
			return new WorldShape { c = World(Vector2.zero), r = m_Radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)) };
		}
	}

	public class PolygonCollider2D : Collider2D
	{
		[SerializeField] Vector2[] m_Points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
		internal override WorldShape Shape() => new WorldShape { poly = Array.ConvertAll(m_Points, World) };
	}
}
