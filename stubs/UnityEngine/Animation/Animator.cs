// Stand-in for Unity's Animator: keeps its parameters and plays its controller's states, behaviours and animation events (one layer).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[DefaultExecutionOrder(-30000)]
	public class Animator : Behaviour
	{
		[SerializeField] RuntimeAnimatorController m_Controller;
		public float speed = 1f;
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly HashSet<string> triggers = new HashSet<string>(), read = new HashSet<string>();
		Dictionary<AnimatorState, StateMachineBehaviour[]> behaviours = new Dictionary<AnimatorState, StateMachineBehaviour[]>();
		AnimatorState current;
		float time;
		bool rebind;
		AnimatorState playState;
		float playTime;

		public RuntimeAnimatorController runtimeAnimatorController { get => m_Controller; set { m_Controller = value; Bind(); } }

		public static int StringToHash(string name)
		{
			uint h = 2166136261;
			foreach (char ch in name ?? "") h = (h ^ ch) * 16777619;
			return (int)h;
		}

		// Parameters. A trigger stays set until a state entered on its condition uses it up.
		public void SetInteger(string name, int value) { ints[name] = value; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public void SetTrigger(string name) { triggers.Add(name); }
		public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
		public bool GetBool(string name)
		{
			if (bools.TryGetValue(name, out bool v)) return v;
			if (!triggers.Contains(name)) return false;
			read.Add(name);
			return true;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			var s = current ?? (m_Controller != null && m_Controller.states.Count > 0 ? m_Controller.states[0] : null);
			return s == null ? default : new AnimatorStateInfo(s, current == null ? 0f : time);
		}

		// Play takes effect at the next animator update; normalizedTime -Infinity keeps the time of a state already playing, else starts it at 0.
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			var s = m_Controller?.states.Find(x => StringToHash(x.name) == stateNameHash || StringToHash("Base Layer." + x.name) == stateNameHash);
			if (s == null) { Debug.LogWarning("Animator.Play: state could not be found"); return; }
			playState = s;
			playTime = float.IsNegativeInfinity(normalizedTime) ? (s == current ? time : 0f) : normalizedTime * s.length;
		}

		public T GetBehaviour<T>() where T : StateMachineBehaviour => GetBehaviours<T>().FirstOrDefault();
		public T[] GetBehaviours<T>() where T : StateMachineBehaviour => behaviours.Values.SelectMany(b => b).OfType<T>().ToArray();

		// Each Animator gets its own copies of the controller's behaviours; parameters and state start afresh.
		void Bind()
		{
			behaviours = new Dictionary<AnimatorState, StateMachineBehaviour[]>();
			if (m_Controller != null)
				foreach (var s in m_Controller.states) behaviours[s] = s.behaviours.Where(b => b != null).Select(b => b.Copy()).ToArray();
			Rebind();
		}
		public void Rebind()
		{
			ints.Clear(); bools.Clear(); triggers.Clear();
			current = null; playState = null; time = 0f;
		}

		void Awake() { Bind(); }
		void OnDisable() { if (!gameObject.activeInHierarchy) rebind = true; }
		void OnEnable() { if (rebind) { rebind = false; Rebind(); } }
		void LateUpdate() { Advance(Time.deltaTime * speed); }

		bool Running => isActiveAndEnabled && !destroyed;

		// After the scripts' Update: a pending Play, then the first matching state, else time passes (OnStateUpdate, next at the end).
		void Advance(float dt)
		{
			if (m_Controller == null || m_Controller.states.Count == 0) return;
			if (current == null) { Enter(Match() ?? m_Controller.states[0], 0f); if (!Running) return; }
			if (playState != null) { var p = playState; playState = null; Switch(p, playTime); if (!Running) return; }
			var target = Match();
			if (target != null && target != current) { Switch(target, 0f); return; }
			float before = time;
			time += dt;
			var info = new AnimatorStateInfo(current, time);
			foreach (var b in Behaviours(current)) { Callback(() => b.OnStateUpdate(this, info, 0)); if (!Running) return; }
			var state = current;
			foreach (var e in state.events)
				for (int n = Passed(state, e.time < 0 ? state.length : e.time, before); n > 0; n--)
				{
					gameObject.SendMessage(e.name, SendMessageOptions.DontRequireReceiver);
					if (!Running || current != state) return;
				}
			if (!current.loop && current.next != null && time >= current.length)
			{
				var n = m_Controller.Find(current.next);
				if (n != null) Switch(n, 0f);
			}
		}

		// How often the clip passed the event time at since the time before (each loop of a looping clip).
		int Passed(AnimatorState s, float at, float before)
		{
			if (s.loop && s.length > 0) return (int)Math.Floor((time - at) / s.length) - (int)Math.Floor((before - at) / s.length);
			return before < at && time >= at ? 1 : 0;
		}

		// The first state whose condition holds; the triggers it read are used up if it is entered.
		AnimatorState Match()
		{
			foreach (var s in m_Controller.states)
			{
				if (s.condition == null) continue;
				read.Clear();
				bool ok;
				try { ok = s.condition(this); } catch (Exception e) { Debug.LogException(e); ok = false; }
				if (!ok) continue;
				if (s != current) triggers.ExceptWith(read);
				return s;
			}
			return null;
		}

		void Switch(AnimatorState to, float startTime)
		{
			if (current != null)
			{
				var info = new AnimatorStateInfo(current, time);
				foreach (var b in Behaviours(current)) { Callback(() => b.OnStateExit(this, info, 0)); if (!Running) return; }
			}
			Enter(to, startTime);
		}

		void Enter(AnimatorState to, float startTime)
		{
			current = to; time = startTime;
			var info = new AnimatorStateInfo(current, time);
			foreach (var b in Behaviours(current)) { Callback(() => b.OnStateEnter(this, info, 0)); if (!Running) return; }
		}

		StateMachineBehaviour[] Behaviours(AnimatorState s) => behaviours.TryGetValue(s, out var b) ? b : new StateMachineBehaviour[0];

		void Callback(Action a) { try { a(); } catch (Exception e) { Debug.LogException(e); } }
	}
}
