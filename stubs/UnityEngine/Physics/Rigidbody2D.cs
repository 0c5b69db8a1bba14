// Stand-in for Unity's Rigidbody2D: a body moved by its velocity and gravity each physics step; no collision response.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		[SerializeField] float m_GravityScale = 1f;
		[SerializeField] bool m_Simulated = true;
		public Vector2 velocity;

		public bool simulated { get => m_Simulated; set => m_Simulated = value; }

		internal void Integrate(float dt)
		{
			if (!m_Simulated) return;
			velocity += Physics2D.gravity * m_GravityScale * dt;
			if (velocity != Vector2.zero) transform.position += (Vector3)(velocity * dt);
		}

		void FixedUpdate() { Physics2D.Step(); }
	}
}
