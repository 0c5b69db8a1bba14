// Stand-in for Unity's Rigidbody2D: a body moved by its velocity (and gravity when dynamic) each physics step; no collision response.
namespace UnityEngine
{
	public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

	public class Rigidbody2D : Component
	{
		[SerializeField] RigidbodyType2D m_BodyType;
		[SerializeField] float m_GravityScale = 1f;
		[SerializeField] bool m_Simulated = true;
		public Vector2 velocity;

		public RigidbodyType2D bodyType { get => m_BodyType; set => m_BodyType = value; }
		public bool isKinematic { get => m_BodyType == RigidbodyType2D.Kinematic; set => m_BodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
		public float gravityScale { get => m_GravityScale; set => m_GravityScale = value; }
		public bool simulated { get => m_Simulated; set => m_Simulated = value; }
		public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }

		internal void Integrate(float dt)
		{
			if (!m_Simulated || m_BodyType == RigidbodyType2D.Static) return;
			if (m_BodyType == RigidbodyType2D.Dynamic) velocity += Physics2D.gravity * m_GravityScale * dt;
			if (velocity != Vector2.zero) transform.position += (Vector3)(velocity * dt);
		}

		void FixedUpdate() { Physics2D.Step(); }
	}
}
