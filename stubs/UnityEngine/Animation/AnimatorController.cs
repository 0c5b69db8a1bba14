// Stand-in for Unity's RuntimeAnimatorController (plain state data that builders fill: states, behaviours, animation events), StateMachineBehaviour, AnimatorStateInfo.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// States in priority order; the first is the default. The Animator makes current the first state whose condition holds.
	public class RuntimeAnimatorController : Object
	{
		public readonly List<AnimatorState> states = new List<AnimatorState>();

		public RuntimeAnimatorController(string name) { this.name = name; }

		// Adds a state and gives it back for the builder to finish, e.g. ctrl.AddState("Walk", 1f, a => a.GetInteger("status") == 1).
		public AnimatorState AddState(string name, float length = 1f, Func<Animator, bool> condition = null)
		{
			var s = new AnimatorState { name = name, length = length, condition = condition };
			states.Add(s);
			return s;
		}
		public AnimatorState Find(string name) => states.Find(s => s.name == name);
	}

	public class AnimatorState
	{
		public string name;
		public float length = 1f;
		public bool loop;
		// Entered when this holds and no earlier state's condition does; null: only as the default, by next or by Play.
		public Func<Animator, bool> condition;
		// Name of the state entered when this non-looping state has played its length; null: it holds its last frame.
		public string next;
		public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		// Animation events of the state's clip: the method name sent to the object's components, at a time in the clip (after its length when negative).
		public readonly List<(string name, float time)> events = new List<(string name, float time)>();

		public AnimatorState Loop() { loop = true; return this; }
		public AnimatorState Then(string state) { next = state; return this; }
		public AnimatorState With(StateMachineBehaviour behaviour) { behaviours.Add(behaviour); return this; }
		public AnimatorState Event(string method, float time = -1f) { events.Add((method, time)); return this; }
	}

	public class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		internal StateMachineBehaviour Copy()
		{
			var c = Instantiate(this);
			c.name = name;
			for (Type t = GetType(); t != typeof(StateMachineBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(c, null);
			return c;
		}
	}

	public struct AnimatorStateInfo
	{
		internal AnimatorStateInfo(AnimatorState s, float time)
		{
			fullPathHash = Animator.StringToHash("Base Layer." + s.name);
			normalizedTime = s.length > 0 ? time / s.length : 1f;
		}
		public int fullPathHash { get; }
		public float normalizedTime { get; }
	}
}
