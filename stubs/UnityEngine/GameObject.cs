// Stand-in for Unity's GameObject (UnityEngine)
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, isAsset, keep;
		internal Transform tr;

		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			isAsset = Engine.buildingAsset > 0;
			bool rect = components.Contains(typeof(RectTransform));
			tr = (Transform)Engine.Attach(this, rect ? typeof(RectTransform) : typeof(Transform));
			Engine.Register(this);
			foreach (Type t in components) if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
		}

		public Transform transform { get { return tr; } }
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return Engine.InHierarchy(this); } }
		public void SetActive(bool value) { Engine.SetActive(this, value); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) { return Engine.AddComponent(this, type); }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			Engine.Walk(this, g => { if (includeInactive || Engine.Visible(g)) list.AddRange(g.components.OfType<T>()); });
			return list.ToArray();
		}
		public T GetComponentInParent<T>()
		{
			for (Transform t = tr; t != null; t = t.parentTr) if (Engine.Visible(t.go)) foreach (T c in t.go.components.OfType<T>()) return c;
			return default(T);
		}

		public void SendMessage(string methodName, object value) { Message(methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Message(methodName, null, false, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Message(methodName, value, true, options); }
		void Message(string methodName, object value, bool hasArg, SendMessageOptions options)
		{
			if (!Engine.Send(this, methodName, value, hasArg) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Matches the name exactly, so a path containing '/' is not followed through the hierarchy
		/// as Unity does.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Find(name); }
		/// <summary>
		/// A tag that is not defined gives null here, whereas Unity throws for it.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}
}
