// Stand-in for Unity's ScriptableObject (UnityEngine)
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			var so = (T)Activator.CreateInstance(typeof(T), true);
			so.Message("Awake");
			so.Message("OnEnable");
			return so;
		}

		internal void Message(string name)
		{
			var m = GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { m?.Invoke(this, null); }
			catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
	}
}
