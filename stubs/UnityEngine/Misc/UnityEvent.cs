// Stand-in for Unity's UnityEngine.Events: UnityAction delegates and UnityEvent with runtime listeners (Instantiate does not copy them, as in Unity).
using System;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	public abstract class UnityEventBase
	{
		protected Delegate calls;
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { calls = Delegate.Combine(calls, call); }
		public void Invoke() { (calls as UnityAction)?.Invoke(); }
	}

	[Serializable]
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { calls = Delegate.Combine(calls, call); }
		public void Invoke(T0 arg0) { (calls as UnityAction<T0>)?.Invoke(arg0); }
	}
}
