// Stand-in for Unity's AudioSource and AudioClip: nothing is heard; a source plays for its clip's length in real time.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) : this(name, 0f) { }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
		public float length { get; }
	}

	public class AudioSource : Behaviour
	{
		[SerializeField] AudioClip m_Clip;
		[SerializeField] float m_Volume = 1f;
		[SerializeField] bool m_Loop, m_PlayOnAwake = true;
		bool playing, paused;
		float position, since;

		public AudioClip clip { get => m_Clip; set => m_Clip = value; }
		public float volume { get => m_Volume; set { float v = Mathf.Clamp01(value); bool change = v != m_Volume && isPlaying; m_Volume = v; if (change) Report("plays"); } }
		public bool loop { get => m_Loop; set => m_Loop = value; }
		public bool playOnAwake { get => m_PlayOnAwake; set => m_PlayOnAwake = value; }

		float Elapsed => position + (playing && !paused ? Time.unscaledTime - since : 0f);
		public bool isPlaying => playing && !paused && m_Clip != null && (m_Loop || Elapsed < m_Clip.length);

		public void Play() { if (!isActiveAndEnabled) return; playing = true; paused = false; position = 0f; since = Time.unscaledTime; Report("plays"); }
		public void Stop() { playing = false; paused = false; position = 0f; }
		public void Pause() { if (playing && !paused) { position = Elapsed; paused = true; Report("paused"); } }

		// Nothing is heard: what a source plays (on Play or a volume change while playing) or pauses is printed, with its volume.
		void Report(string what) { if (m_Clip != null) Debug.Log("AudioSource " + gameObject.name + " " + what + " " + m_Clip.name + " at volume " + m_Volume.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		void OnEnable() { if (m_PlayOnAwake) Play(); }
		void OnDisable() { Stop(); }
	}
}
