// Stand-in for Unity's ParticleSystem and its module handles: nothing is drawn; a system plays for its duration. With the
// collision module's "send collision messages", each particle emitted falls straight down from a random point across the
// shape's radius and reports the first collider of the collidesWith layers in its way (OnParticleCollision to both objects).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		[SerializeField] float m_Duration = 5f, m_SimulationSpeed = 1f;
		[SerializeField] bool m_Looping = true, m_PlayOnAwake = true;
		[SerializeField] MinMaxCurve m_StartSize = 1f, m_StartSpeed = 5f;
		[SerializeField] MinMaxCurve m_RateOverTime = 10f;
		[SerializeField] float m_ShapeRadius = 1f;
		[SerializeField] Vector3 m_ShapeScale = Vector3.one;
		[SerializeField] bool m_ColorEnabled;
		[SerializeField] MinMaxGradient m_Color = Color.white;
		[SerializeField] bool m_SendCollisionMessages;
		[SerializeField] int m_CollidesWith = ~0;
		bool playing, paused;
		float playTime, emitted;

		public bool isPlaying => playing && !paused;
		[Obsolete] public float startSpeed { set => m_StartSpeed = value; }

		public MainModule main => new MainModule(this);
		public EmissionModule emission => new EmissionModule(this);
		public ShapeModule shape => new ShapeModule(this);
		public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule(this);

		IEnumerable<ParticleSystem> Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
		public void Play(bool withChildren = true) { foreach (var p in Systems(withChildren)) { if (!p.playing) p.playTime = 0f; p.playing = true; p.paused = false; } }
		public void Stop(bool withChildren = true) { foreach (var p in Systems(withChildren)) { p.playing = false; p.paused = false; } }
		public void Pause(bool withChildren = true) { foreach (var p in Systems(withChildren)) if (p.playing) p.paused = true; }

		void OnEnable() { if (m_PlayOnAwake) Play(false); }
		void OnDisable() { playing = false; paused = false; }

		// A non-looping system stops when it has played its duration.
		void FixedUpdate()
		{
			if (!isPlaying) return;
			// Unity advances a particle system every rendered frame; here it steps in FixedUpdate,
			// where deltaTime is the fixed step.
			float dt = Time.deltaTime * m_SimulationSpeed;
			playTime += dt;
			if (!m_Looping && playTime >= m_Duration) playing = false;
			if (m_SendCollisionMessages) Collide(dt);
		}

		void Collide(float dt)
		{
			for (emitted += m_RateOverTime.constant * dt; emitted >= 1f; emitted -= 1f)
			{
				Vector3 p = transform.position;
				// The ray has no length limit, so a particle reaches any collider below it at
				// once; in Unity, start speed, lifetime and gravity limit how far a particle
				// travels.
				RaycastHit2D hit = Physics2D.Raycast(new Vector2(p.x + Random.Range(-m_ShapeRadius, m_ShapeRadius), p.y), new Vector2(0f, -1f), float.PositiveInfinity, m_CollidesWith);
				if (!hit) continue;
				hit.collider.gameObject.SendMessage("OnParticleCollision", gameObject, SendMessageOptions.DontRequireReceiver);
				gameObject.SendMessage("OnParticleCollision", hit.collider.gameObject, SendMessageOptions.DontRequireReceiver);
			}
		}

		public struct MainModule
		{
			readonly ParticleSystem ps; internal MainModule(ParticleSystem ps) { this.ps = ps; }
			public MinMaxCurve startSize { get => ps.m_StartSize; set => ps.m_StartSize = value; }
		}
		public struct EmissionModule
		{
			readonly ParticleSystem ps; internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
			public MinMaxCurve rateOverTime { get => ps.m_RateOverTime; set => ps.m_RateOverTime = value; }
		}
		public struct ShapeModule
		{
			readonly ParticleSystem ps; internal ShapeModule(ParticleSystem ps) { this.ps = ps; }
			public float radius { get => ps.m_ShapeRadius; set => ps.m_ShapeRadius = value; }
			public Vector3 scale { get => ps.m_ShapeScale; set => ps.m_ShapeScale = value; }
		}
		public struct ColorOverLifetimeModule
		{
			readonly ParticleSystem ps; internal ColorOverLifetimeModule(ParticleSystem ps) { this.ps = ps; }
			public bool enabled { get => ps.m_ColorEnabled; set => ps.m_ColorEnabled = value; }
			public MinMaxGradient color { get => ps.m_Color; set => ps.m_Color = value; }
		}

		[Serializable]
		public struct MinMaxCurve
		{
			public MinMaxCurve(float constant) { constantMax = constant; }
			/// <summary>
			/// min is ignored; Unity's two-constant curve picks values between min and max.
			/// </summary>
			public MinMaxCurve(float min, float max) { constantMax = max; }
			[SerializeField] float constantMax;
			internal float constant => constantMax;
			public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
		}

		[Serializable]
		public struct MinMaxGradient
		{
			public MinMaxGradient(Color color) { this.color = color; gradient = null; }
			public MinMaxGradient(Gradient gradient) { this.gradient = gradient; color = Color.white; }
			public Color color;
			public Gradient gradient;
			public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
			public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
		}
	}

	/// <summary>
	/// Empty here; Unity's Gradient holds colour and alpha keys and evaluates them.
	/// </summary>
	[Serializable]
	public class Gradient { }
}
