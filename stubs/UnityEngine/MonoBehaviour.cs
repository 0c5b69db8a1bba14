// Stand-in for Unity's MonoBehaviour, Coroutine and yield instructions (UnityEngine)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine, null); }
		public Coroutine StartCoroutine(string methodName)
		{
			System.Reflection.MethodInfo m = null;
			for (Type t = GetType(); m == null && t != null; t = t.BaseType)
				m = t.GetMethod(methodName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var e = (IEnumerator)m.Invoke(this, null);
			return Coroutines.Start(this, e, methodName);
		}
		public void StopCoroutine(IEnumerator routine) { Coroutines.Stop(this, c => c.root == routine); }
		public void StopCoroutine(string methodName) { Coroutines.Stop(this, c => c.method == methodName); }
		public void StopAllCoroutines() { Coroutines.StopAll(this); }

		public void Invoke(string methodName, float time) { Invokes.Add(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Invokes.Add(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Invokes.Cancel(this, null); }
		public void CancelInvoke(string methodName) { Invokes.Cancel(this, methodName); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string method;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int waitFrame, waitTick;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	internal enum Phase { Fixed, Update, EndOfFrame }

	internal static class Coroutines
	{
		static readonly List<Coroutine> running = new List<Coroutine>();
		static int tick;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
		{
			if (routine == null) return null;
			if (owner.go == null || !owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, root = routine, method = method };
			co.stack.Push(routine);
			running.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Finish(co); return; }
				if (co.done) return;
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { Finish(co); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
				// A yielded Coroutine is kept here as a plain wait that ends at the next frame's
				// Update, unlike Unity, which resumes only when that coroutine has finished.
				co.wait = y is WaitForSeconds w ? (object)(Time.time + w.seconds) : y;
				co.waitFrame = Time.frameCount;
				co.waitTick = tick;
				return;
			}
		}

		static void Finish(Coroutine co) { co.done = true; running.Remove(co); }

		static bool Ready(Coroutine co, Phase phase)
		{
			object w = co.wait;
			if (w is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
			if (phase != Phase.Update || co.waitFrame >= Time.frameCount) return false;
			return !(w is float until) || Time.time >= until;
		}

		internal static void Run(Phase phase)
		{
			tick++;
			foreach (Coroutine co in running.ToArray())
				if (!co.done && co.waitTick < tick && Ready(co, phase)) Step(co);
		}

		internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> match)
		{
			foreach (Coroutine co in running.Where(c => c.owner == (object)owner && match(c)).ToArray()) Finish(co);
		}

		internal static void StopAll(MonoBehaviour owner) { Stop(owner, c => true); }
		internal static void Clear() { running.Clear(); }
	}

	internal static class Invokes
	{
		class Entry { public MonoBehaviour owner; public string name; public float due, rate; public int frame; }
		static readonly List<Entry> list = new List<Entry>();

		internal static void Add(MonoBehaviour owner, string name, float time, float rate)
		{
			list.Add(new Entry { owner = owner, name = name, due = Time.time + time, rate = rate, frame = Time.frameCount });
		}

		internal static void Cancel(MonoBehaviour owner, string name) { list.RemoveAll(e => e.owner == (object)owner && (name == null || e.name == name)); }

		internal static void Run()
		{
			foreach (Entry e in list.ToArray())
			{
				if (e.owner.destroyed) { list.Remove(e); continue; }
				if (e.due > Time.time || e.frame >= Time.frameCount || !list.Contains(e)) continue;
				if (e.rate > 0f) e.due += e.rate; else list.Remove(e);
				if (!Engine.Call(e.owner, e.name)) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
			}
		}

		internal static void Clear() { list.Clear(); }
	}
}
