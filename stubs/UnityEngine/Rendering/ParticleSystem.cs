// Stand-in for Unity's ParticleSystem and its module handles: nothing is drawn; particle collisions are cast rays (see FixedUpdate).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		[SerializeField] float m_Duration = 5f, m_SimulationSpeed = 1f;
		[SerializeField] bool m_Looping = true, m_PlayOnAwake = true;
		[SerializeField] MinMaxCurve m_StartSize = 1f, m_StartSpeed = 5f, m_StartLifetime = 5f;
		[SerializeField] MinMaxGradient m_StartColor = Color.white;
		[SerializeField] bool m_EmissionEnabled = true;
		[SerializeField] MinMaxCurve m_RateOverTime = 10f;
		[SerializeField] bool m_ShapeEnabled = true;
		[SerializeField] float m_ShapeRadius = 1f;
		[SerializeField] Vector3 m_ShapeScale = Vector3.one;
		[SerializeField] bool m_ColorEnabled;
		[SerializeField] MinMaxGradient m_Color = Color.white;
		[SerializeField] bool m_CollisionEnabled, m_SendCollisionMessages;
		[SerializeField] LayerMask m_CollidesWith = -1;
		bool playing, paused;
		float playTime, toEmit;

		public bool isPlaying => playing && !paused;
		[Obsolete] public float startSpeed { get => m_StartSpeed.constant; set => m_StartSpeed = value; }

		public MainModule main => new MainModule(this);
		public EmissionModule emission => new EmissionModule(this);
		public ShapeModule shape => new ShapeModule(this);
		public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule(this);
		public CollisionModule collision => new CollisionModule(this);

		IEnumerable<ParticleSystem> Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
		public void Play(bool withChildren = true) { foreach (var p in Systems(withChildren)) { if (!p.playing) p.playTime = 0f; p.playing = true; p.paused = false; } }
		public void Stop(bool withChildren = true) { foreach (var p in Systems(withChildren)) { p.playing = false; p.paused = false; } }
		public void Pause(bool withChildren = true) { foreach (var p in Systems(withChildren)) if (p.playing) p.paused = true; }
		public void Clear(bool withChildren = true) { }

		void OnEnable() { if (m_PlayOnAwake) Play(false); }
		void OnDisable() { playing = false; paused = false; }

		// With collision messages on, each emitted particle is a ray from the emitter along its up axis; the first solid collider hit gets OnParticleCollision.
		void FixedUpdate()
		{
			if (!isPlaying) return;
			float dt = Time.deltaTime * m_SimulationSpeed;
			playTime += dt;
			if (!m_Looping && playTime >= m_Duration) { playing = false; return; }
			if (!m_EmissionEnabled || !m_CollisionEnabled || !m_SendCollisionMessages) return;
			toEmit += m_RateOverTime.Evaluate() * dt;
			for (; toEmit >= 1f; toEmit -= 1f)
			{
				float half = m_ShapeEnabled ? m_ShapeRadius * m_ShapeScale.x : 0f;
				Vector3 origin = transform.TransformPoint(new Vector3(Random.Range(-half, half), 0, 0));
				Vector2 dir = transform.rotation * Vector3.up;
				foreach (var hit in Physics2D.RaycastAll(origin, dir, float.PositiveInfinity, m_CollidesWith))
				{
					if (hit.collider.isTrigger) continue;
					hit.collider.gameObject.SendMessage("OnParticleCollision", gameObject, SendMessageOptions.DontRequireReceiver);
					gameObject.SendMessage("OnParticleCollision", hit.collider.gameObject, SendMessageOptions.DontRequireReceiver);
					break;
				}
			}
		}

		public struct MainModule
		{
			readonly ParticleSystem ps; internal MainModule(ParticleSystem ps) { this.ps = ps; }
			public float duration { get => ps.m_Duration; set => ps.m_Duration = value; }
			public bool loop { get => ps.m_Looping; set => ps.m_Looping = value; }
			public bool playOnAwake { get => ps.m_PlayOnAwake; set => ps.m_PlayOnAwake = value; }
			public float simulationSpeed { get => ps.m_SimulationSpeed; set => ps.m_SimulationSpeed = value; }
			public MinMaxCurve startSize { get => ps.m_StartSize; set => ps.m_StartSize = value; }
			public MinMaxCurve startSpeed { get => ps.m_StartSpeed; set => ps.m_StartSpeed = value; }
			public MinMaxCurve startLifetime { get => ps.m_StartLifetime; set => ps.m_StartLifetime = value; }
			public MinMaxGradient startColor { get => ps.m_StartColor; set => ps.m_StartColor = value; }
		}
		public struct EmissionModule
		{
			readonly ParticleSystem ps; internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
			public bool enabled { get => ps.m_EmissionEnabled; set => ps.m_EmissionEnabled = value; }
			public MinMaxCurve rateOverTime { get => ps.m_RateOverTime; set => ps.m_RateOverTime = value; }
		}
		public struct ShapeModule
		{
			readonly ParticleSystem ps; internal ShapeModule(ParticleSystem ps) { this.ps = ps; }
			public bool enabled { get => ps.m_ShapeEnabled; set => ps.m_ShapeEnabled = value; }
			public float radius { get => ps.m_ShapeRadius; set => ps.m_ShapeRadius = value; }
			public Vector3 scale { get => ps.m_ShapeScale; set => ps.m_ShapeScale = value; }
		}
		public struct ColorOverLifetimeModule
		{
			readonly ParticleSystem ps; internal ColorOverLifetimeModule(ParticleSystem ps) { this.ps = ps; }
			public bool enabled { get => ps.m_ColorEnabled; set => ps.m_ColorEnabled = value; }
			public MinMaxGradient color { get => ps.m_Color; set => ps.m_Color = value; }
		}
		public struct CollisionModule
		{
			readonly ParticleSystem ps; internal CollisionModule(ParticleSystem ps) { this.ps = ps; }
			public bool enabled { get => ps.m_CollisionEnabled; set => ps.m_CollisionEnabled = value; }
			public bool sendCollisionMessages { get => ps.m_SendCollisionMessages; set => ps.m_SendCollisionMessages = value; }
			public LayerMask collidesWith { get => ps.m_CollidesWith; set => ps.m_CollidesWith = value; }
		}

		[Serializable]
		public struct MinMaxCurve
		{
			public MinMaxCurve(float constant) { constantMin = constantMax = constant; twoConstants = false; }
			public MinMaxCurve(float min, float max) { constantMin = min; constantMax = max; twoConstants = true; }
			[SerializeField] float constantMin, constantMax; [SerializeField] bool twoConstants;
			public float constant { get => constantMax; set => constantMin = constantMax = value; }
			public float constantMinValue => constantMin;
			public float Evaluate() => twoConstants ? Random.Range(constantMin, constantMax) : constantMax;
			public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
		}

		[Serializable]
		public struct MinMaxGradient
		{
			public MinMaxGradient(Color color) { this.color = color; gradient = null; }
			public MinMaxGradient(Gradient gradient) { this.gradient = gradient; color = Color.white; }
			public Color color;
			public Gradient gradient;
			public Color Evaluate(float t) => gradient != null ? gradient.Evaluate(t) : color;
			public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
			public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
		}
	}

	[Serializable]
	public struct GradientColorKey { public Color color; public float time; public GradientColorKey(Color col, float time) { color = col; this.time = time; } }
	[Serializable]
	public struct GradientAlphaKey { public float alpha; public float time; public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; } }

	[Serializable]
	public class Gradient
	{
		public GradientColorKey[] colorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
		public GradientAlphaKey[] alphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };
		public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys) { this.colorKeys = colorKeys; this.alphaKeys = alphaKeys; }
		public Color Evaluate(float time)
		{
			Color c = Lerp(colorKeys, k => k.time, k => k.color, time, Color.white);
			c.a = Lerp(alphaKeys, k => k.time, k => new Color(0, 0, 0, k.alpha), time, Color.white).a;
			return c;
		}
		static Color Lerp<T>(T[] keys, Func<T, float> t, Func<T, Color> v, float time, Color none)
		{
			if (keys == null || keys.Length == 0) return none;
			if (time <= t(keys[0])) return v(keys[0]);
			for (int i = 1; i < keys.Length; i++)
				if (time <= t(keys[i])) return Color.Lerp(v(keys[i - 1]), v(keys[i]), (time - t(keys[i - 1])) / Math.Max(t(keys[i]) - t(keys[i - 1]), 1e-6f));
			return v(keys[keys.Length - 1]);
		}
	}
}
